/*
 * Animates a strip texture by shifting the material's horizontal offset 0.1 at a time, speed steps
 * per second. It stops after ten steps, at offset 1.0; with speed 5 that takes two seconds.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class level3_RollBanan : MonoBehaviour
{
    public float speed;
    float timer;

    int frameCount;

    private void Awake()
    {
        timer = 0;
        frameCount = 0;
    }
    // Update is called once per frame
    void Update()
    {
        if (frameCount < 10)
        {
            timer += Time.deltaTime;

            if (timer >= 1 / speed)
            {
                frameCount++;
                // Subtracting instead of zeroing keeps the leftover time, so steps stay on
                // schedule across uneven frames.
                timer -= 1 / speed;
                GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(frameCount * 0.1f, 0));

            }
        }
       
    }
}
