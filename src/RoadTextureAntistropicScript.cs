using UnityEngine;

public class RoadTextureAntistropicScript : MonoBehaviour
{
    public int anisoLevelAfter,anisoLevelBefore ;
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
        // Records the level before and after setting it on the shared texture.
        anisoLevelBefore = renderer.material.mainTexture.anisoLevel;
        renderer.sharedMaterial.mainTexture.anisoLevel = 9;
        anisoLevelAfter = renderer.material.mainTexture.anisoLevel;
    }

    // Update is called once per frame
    void Update()
    {
	
    }
}
