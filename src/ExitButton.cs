/*
 * Calling ClickExit quits the running application; the Unity Editor ignores this call.
 */
using UnityEngine;

public class ExitButton : MonoBehaviour
{
    public void ClickExit()
    {
        Application.Quit();
    }
}
