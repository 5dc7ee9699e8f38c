/*
 * Contract for objects that take a Unity Quaternion rotation to face a camera.
 */
using UnityEngine;

public interface _IFaceCamera
{
    void setRotation(Quaternion _rotation);
}
