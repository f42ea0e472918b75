/*
 * Toggles one sign-in day cell's mask and collect objects, driven by SignInUI.ShowSignInDays.
 */
using UnityEngine;

public class SignInDayItemUI : MonoBehaviour
{
    public GameObject mask;
    public GameObject collect;
    public SignInDayItemUI()
    {

    }

    public void SetMaskEnable(bool m)
    {
        mask.SetActive(m);
    }

    public void SetCollect(bool b)
    {
        collect.SetActive(b);
    }
}
