// Stand-in for the LeanTween library: move, scale, rotate and alphaCanvas tweens on UI objects, advanced by
// the engine stand-in once a frame with Time.deltaTime. Easing curves are left linear.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { easeSpring, easeInOutElastic, clamp }

public class LTDescr
{
    internal GameObject target;
    internal Vector3 from, to;
    internal float time, passed;
    internal Action<Vector3> apply;
    internal Action onComplete;
    internal bool loop;

    public LTDescr setEase(LeanTweenType easeType) => this;

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }

    // Any loop type repeats the tween from its start.
    public LTDescr setLoopType(LeanTweenType loopType)
    {
        loop = true;
        return this;
    }
}

public static class LeanTween
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();

    public static LTDescr move(RectTransform rectTrans, Vector3 to, float time) =>
        Add(rectTrans.gameObject, rectTrans.position, to, time, v => rectTrans.position = v);

    public static LTDescr scale(RectTransform rectTrans, Vector3 to, float time) =>
        Add(rectTrans.gameObject, rectTrans.localScale, to, time, v => rectTrans.localScale = v);

    // Turns about z to the angle in degrees.
    public static LTDescr rotate(RectTransform rectTrans, float to, float time) =>
        Add(rectTrans.gameObject, new Vector3(2 * MathF.Atan2(rectTrans.rotation.z, rectTrans.rotation.w) * Mathf.Rad2Deg, 0, 0),
            new Vector3(to, 0, 0), time, v => rectTrans.rotation = Quaternion.Euler(new Vector3(0, 0, v.x)));

    public static LTDescr alphaCanvas(CanvasGroup canvasGroup, float to, float time) =>
        Add(canvasGroup.gameObject, new Vector3(canvasGroup.alpha, 0, 0), new Vector3(to, 0, 0), time, v => canvasGroup.alpha = v.x);

    static LTDescr Add(GameObject target, Vector3 from, Vector3 to, float time, Action<Vector3> apply)
    {
        var tween = new LTDescr { target = target, from = from, to = to, time = time, apply = apply };
        tweens.Add(tween);
        return tween;
    }

    // Tweens of objects that are gone are dropped; a finished one ends on its target, then calls onComplete.
    public static void update()
    {
        foreach (var tween in tweens.ToArray())
        {
            if (tween.target.destroyed)
            {
                tweens.Remove(tween);
                continue;
            }
            tween.passed += Time.deltaTime;
            if (tween.passed < tween.time)
            {
                tween.apply(tween.from + (tween.to - tween.from) * (tween.passed / tween.time));
                continue;
            }
            tween.apply(tween.to);
            if (tween.loop)
            {
                tween.passed = 0;
                continue;
            }
            tweens.Remove(tween);
            tween.onComplete?.Invoke();
        }
    }
}
