/*
 * Holding O grows and holding P shrinks the controlled camera's orthographic size at speed units
 * per second. Each change is passed to setOrthographicSize along with the values 2f and 50.
 */
using UnityEngine;

public class TestMonoCameraOrthographicSize : MonoBehaviour
{
    public float speed = 5;
    private bool isAdd;
    private bool isReduce;
    private float sizeAdd;

    void Start()
    {
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.O))
        {
            isAdd = true;
        }
        else
        {
            isAdd = false;
        }

        if (Input.GetKey(KeyCode.P))
        {
            isReduce = true;
        }
        else
        {
            isReduce = false;
        }

        if (isAdd)
        {
            // Scaled by frame time, so speed 5 at 60 fps adds about 0.083 per frame.
            sizeAdd = speed * Time.deltaTime;
            WCGCameraController.instance.setOrthographicSize(WCGCameraController.instance.OrthogrphicSizeController.orthographicSize + sizeAdd, 2f, 50);
        }

        if (isReduce)
        {
            sizeAdd = -speed * Time.deltaTime;
            WCGCameraController.instance.setOrthographicSize(WCGCameraController.instance.OrthogrphicSizeController.orthographicSize + sizeAdd, 2f, 50);
        }
    }
}
