using UnityEngine;

public class RoadTextureAntistropicScript : MonoBehaviour
{
    public int val,val2 ;
    /// <summary>
    /// Turns on anisotropic filtering for the whole game, not just this renderer.
    /// </summary>
    void Awake()
    {
        QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
    }

    // Use this for initialization
    void Start()
    {  
        // val2 and val record the level before and after setting it on the shared texture.
        val2 = renderer.material.mainTexture.anisoLevel;
        renderer.sharedMaterial.mainTexture.anisoLevel = 9;
        val = renderer.material.mainTexture.anisoLevel;
    }

    // Update is called once per frame
    void Update()
    {
	
    }
}
