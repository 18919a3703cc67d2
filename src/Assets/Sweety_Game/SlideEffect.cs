/*
 * Tracks an iTween rotation through the static isSlideEffectDone flag, which every instance
 * shares. The slideEffect coroutine clears the flag, waits half a second, starts the rotation with
 * rotateDone named as its completion callback, then waits the tween time and removes its own
 * component.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class SlideEffect : MonoBehaviour
{    public static bool isSlideEffectDone = true;
    private float angle;
    private float time;
    private float speed;
    private string axis;

    public SlideEffect(float angle, float time, float speed, string axis)
    {
        this.angle = angle;
        this.time = time;
        this.axis = axis;
        this.speed = speed;

    }

    void Start()
    {

    }
    IEnumerator slideEffect(float angle, float time, float speed, string axis)
    { 
        isSlideEffectDone = false;
        yield return new WaitForSeconds(0.5f);
        iTween.RotateTo(gameObject, iTween.Hash(axis, angle, "time", time,"speed",speed,
                     "onComplete", "rotateDone", "onCompleteTarget", gameObject));
        // Only rotateDone sets the flag back to true; removing the component here does not reset
        // it.
        yield return new WaitForSeconds(time);
        Destroy(gameObject.GetComponent<SlideEffect>());
    }
    public static void rotateDone()
    {
        isSlideEffectDone = true;
    }
    ~SlideEffect()
    {
        angle = 0;
        speed = 0;
        time = 0;
        axis = null;
    }
    void Update()
    {

    }
}
