/*
 * Moves this object to a point and sets two radius values on the focus material, keeping their
 * difference. Start caches the starting pair; Play sets the outer value to hight and the inner one
 * to hight minus the cached gap, and Reset restores both.
 */
using UnityEngine;

public class UIFocusEffect : MonoBehaviour
{
    public Material focusMaterial;
    private float maxRaduis;
    private float miniRaduis;

    void Start()
    {
        maxRaduis = focusMaterial.GetFloat("Vector1_maxRaduis");
        miniRaduis = focusMaterial.GetFloat("Vector1_miniRaduis");
    }

    public void Play(Vector3 pos, float hight)
    {
        transform.position = pos;
        focusMaterial.SetFloat("Vector1_maxRaduis", hight);
        // Example: cached 0.5 and 0.4 with hight 0.8 sets 0.8 and 0.7. Before Start runs, both
        // cached values are 0.
        focusMaterial.SetFloat("Vector1_miniRaduis", hight - (maxRaduis - miniRaduis));
    }

    public void Reset()
    {
        focusMaterial.SetFloat("Vector1_maxRaduis", maxRaduis);
        focusMaterial.SetFloat("Vector1_miniRaduis", miniRaduis);
    }
}
