/*
 * Plays a timed scale pulse: ShowShootEffect resets timer and scale and activates the object;
 * Update scales it by the curve until showTime passes, then hides it.
 */
using UnityEngine;

public class GunShootEffectCtrl : MonoBehaviour {

    public SpriteRenderer effectRender;

    public Vector3 fromScale;
    public Vector3 toScale;
    public AnimationCurve curve;

    private float showTime;
    private float time;




	public void ShowShootEffect(float st) {
        showTime = st;
        time = 0;
        effectRender.transform.localScale = fromScale;
        this.gameObject.SetActive(true);
	}

	public  void Hide() {
        effectRender.transform.localScale = fromScale;
        this.gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
        time += Time.deltaTime;

        if(time >= showTime) {
            Hide();
            return;
        }

        // With showTime 0.2 and time 0.1 the curve is read at 0.5.
        float k = curve.Evaluate(time / showTime);

        Vector3 scale = fromScale + (toScale - fromScale) * k;

        effectRender.transform.localScale = scale;
	}
}
