/*
 * Holds an app id string and a tracking method whose body is empty, so calling it has no effect.
 */
using UnityEngine;

public class CashSlideManager : Singleton<CashSlideManager>
{
    private string appId = "YOUR_CASHSLIDE_APP_ID";

    public void CashSlideSendTracking()
    {
    }
}
