using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;

public class TvTuner : MonoBehaviour
{
    // Frequency mechanics
    private bool frequencyFlip = false;
    public float frequency;
    public float targetFreq;
    private float minFreq = 0;
    private float maxFreq = 100f;
    public float freqChangeSpeed = 8f;
    public float targetFreqChangeSpeed = 5f;

    // Media platform
    public VideoPlayer tvStatic;
    public List<VideoClip> Videos = new List<VideoClip>();
    
    public List<int> numberCodes = new List<int> ();
    
    // Start is called before the first frame update
    void Start()
    {

    }

    public void ActivateVideo()
    {
        
    }
    
    public void TargetFrequencyRandomizer()
    {
        // Randomize the target frequency between two values.
        // Randomly change the frequency of increasing or decreasing over time.

        if (frequencyFlip == true)
        {
            targetFreq += targetFreqChangeSpeed * Time.deltaTime;
            // Roughly 5% chance per second of changing direction.
            if (Random.Range(0f, 100f) <= (5 * Time.deltaTime)) 
            {
                frequencyFlip = false;
            }
            else if (targetFreq >= maxFreq)
            {
                frequencyFlip = false;
            }
        }
        else
        {
            targetFreq -= targetFreqChangeSpeed * Time.deltaTime;
            // Roughly 5% chance per second of changing direction.
            if (Random.Range(0f, 100f) <= (5 * Time.deltaTime))
            {
                frequencyFlip = true;
            }
            else if (targetFreq <= minFreq)
            {
                frequencyFlip = true;
            }
        }

        // Clamping after the move keeps the target in 0..100 even on a large deltaTime overshoot.
        targetFreq = Mathf.Clamp(targetFreq, minFreq, maxFreq);
    }


    // Adjusts the frequency by a rate when using the dial
    public void FrequencyDial()
    {
        // Increase the frequency
        if (Input.GetKey("right"))
        {
            frequency += freqChangeSpeed * Time.deltaTime;
        }

        // Decrease the frequency
        if (Input.GetKey("left"))
        {
            frequency -= freqChangeSpeed * Time.deltaTime;
        }

        // Makes sure the frequency does not get beyond the max or min values
        frequency = Mathf.Clamp(frequency, minFreq, maxFreq);
    }

    /// <summary>
    /// Both frequencies are clamped to 0..100, so the normalized difference always stays within
    /// 0..1.
    /// </summary>
    public void FollowTheStatic()
    {
        // Absolute value of the difference
        float freqDifference = Mathf.Abs(frequency - targetFreq);

        // Calculate the alpha of the static based on the difference between the target and current frequencies
        tvStatic.targetCameraAlpha = GetAlpha((freqDifference - minFreq) / (maxFreq - minFreq));

    }

    /// <summary>
    /// n is the normalized distance, from 0 (matched) to 1. Alpha = 1-(1-n)^4, so n=0 gives 0 (no
    /// static), n=0.5 gives 0.9375 and n=1 gives 1; static appears quickly as the dial moves away
    /// from the target.
    /// </summary>
    public float GetAlpha(float n)
    {
        // "Flip" and then return, in order to make it go opposite 0-1.
        float flippedFloat = 1 - n;
        return 1 - Mathf.Pow(flippedFloat, 4f);
    }
    
    // Update is called once per frame
    private void Update()
    {
        // The target moves and the dial is read before the alpha is computed, so the static
        // reflects both changes in the same frame.
        TargetFrequencyRandomizer();

        FrequencyDial();
    
        FollowTheStatic();
    }
}
