/*
 * Builds a code of up to two digits from ten digit handlers, shows it on a Text element every
 * frame, and checks it against a fixed code when Enter is called. Each digit method increments a
 * shared counter and appends its digit only while that counter is at most two. Enter logs the
 * result and clears both the entered text and the counter so a new code can start.
 */
using UnityEngine;
using UnityEngine.UI;

public class input : MonoBehaviour
{
    public Text Screen;
    public string inputt;
    public string currentPassword;
    /// <summary>
    /// Counts digit presses since the last Enter, including presses that were ignored.
    /// </summary>
    public int clicks;

    // Start is called before the first frame update
    void Start()
    {
        inputt = string.Empty;
        clicks = 0;
    }

    // Update is called once per frame
    public void Update()
    {
        // Reassigned every frame, so any value set in the Inspector is replaced before Enter
        // compares.
        currentPassword = "11";
        Screen.text = inputt;
    }
    public void Enter()
    {
        // Exact string match, so "11" succeeds while "1" or "12" fails.
        if(currentPassword == inputt)
        {
            Debug.Log("yayyyy");

            inputt = string.Empty;
            clicks = 0;
        }
        else
        {
            Debug.Log("buuuuu");

            inputt = string.Empty;
            clicks = 0;
        }
    }
    public void Click1()
    {
        clicks++;
        // Example: a third press makes clicks 3, so nothing is appended and the code stays at two
        // digits.
        if(clicks <= 2)
        {
            Debug.Log("1");
            inputt += "1";
        }
   
    }
    public void Click2()
    {
        clicks++;
        if(clicks <=2)
        {
            Debug.Log("2");
            inputt += "2";
        }
    }
    public void Click3()
    {
        clicks++;
        if(clicks <=2)
        {
            Debug.Log("3");
            inputt += "3";
        }
    }
    public void Click4()
    {
        clicks++;
        if(clicks <=2)
        {
            Debug.Log("4");
            inputt += "4";
        }
    }
    public void Click5()
    {
        clicks++;
        if(clicks <=2)
        {
            Debug.Log("5");
            inputt += "5";
        }
    }
    public void Click6()
    {
        clicks++;
        if(clicks <=2)
        {
            Debug.Log("6");
            inputt += "6";
        }
    }
    public void Click7()
    {
        clicks++;
        if(clicks <=2)
        {
            Debug.Log("7");
            inputt += "7";
        }
    }
    public void Click8()
    {
        clicks++;
        if(clicks <=2)
        {
            Debug.Log("8");
            inputt += "8";
        }
    }
    public void Click0()
    {
        clicks++;
        if(clicks <=2)
        {
            Debug.Log("0");
            inputt += "0";
        }
    }
    public void Click9()
    {
        clicks++;
        if(clicks <=2)
        {
            Debug.Log("9");
            inputt += "9";
        }
    }
}
