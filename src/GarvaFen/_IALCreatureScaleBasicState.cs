/*
 * Contract for reading a creature's current scale, target scale, scale speed and whether scaling
 * is enabled or needed, all as Unity Vector3 values.
 */
using UnityEngine;

namespace GarvaFen
{
    public interface _IALCreatureScaleBasicState
    {
        bool needChgScale();

        Vector3 getCurScale();

        Vector3 getTargetScale();

        Vector3 getCurScaleSpeed();

        bool enable();
    }
}
