/*
 * A Unity component taking LANRARIALocalPushObj data for notifications; its hooks, Awake and
 * OnApplicationPause all have empty bodies.
 */
using UnityEngine;

public class WCGSDKMonoLocalPushByIOS : MonoBehaviour {

    //创建通知
    void _notificationMessage(LANRARIALocalPushObj _localPushData)
    {

    }

    //清除所有通知
    void _cleanAllNotification()
    {

    }

    //开启所有通知
    void _openAllNotification()
    {

    }

    void Awake() {

    }

    void OnApplicationPause(bool paused) {
        
    }
}
