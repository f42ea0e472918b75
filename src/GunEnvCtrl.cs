using UnityEngine;

/// <summary>
/// The scenery around the stairs.
/// </summary>
public class GunEnvCtrl : MonoBehaviour
{
    public GameObject doorLight;

    /// <summary>
    /// The door of the last round goes dark again.
    /// </summary>
    public void OnUI_Reset()
    {
        doorLight.SetActive(false);
    }
}
