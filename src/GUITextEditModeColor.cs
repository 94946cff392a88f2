using UnityEngine;

[ExecuteInEditMode]
public class GUITextEditModeColor : MonoBehaviour
{
    public Color _TextColor;
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () 
	{
        // The font's material is shared, so every label using this font changes colour.
        gameObject.GetComponent<GUIText>().font.material.color = _TextColor;
	}
}
