/*
 * Drives four settings sliders: Start restores each from PlayerPrefs, and each handler turns its
 * slider value into a displayed figure, stores both the figure and the raw slider value, and for
 * the camera also pushes the angle into camscript.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomScript : MonoBehaviour
{
	public Slider slider_Damage;
	public Text Damage_Text;

	public Slider slider_Speed;
	public Text Speed_Text;

	public Slider slider_LifeRegeneration;
	public Text LifeRegen_Text;

	public Slider Slider_CamAngle;
	public Text CamAngle_Text;

	public CameraScript camscript;

	/// <summary>
	/// A stored 0 cannot be told apart from a missing key, so it falls back to the default; calling
	/// the handlers afterwards fills the texts and writes the restored values back.
	/// </summary>
	void Start () 
	{
		slider_Damage.value	= PlayerPrefs.GetFloat("CustomDamageSlider");
		if (slider_Damage.value == 0)
		{
			slider_Damage.value = 0.5f;
		}

		slider_Speed.value = PlayerPrefs.GetFloat("CustomSpeedSlider");
		if (slider_Speed.value == 0)
		{
			slider_Speed.value = 0.5f;
		}

		slider_LifeRegeneration.value = PlayerPrefs.GetFloat("CustomDLifeRegenSlider");
		if (slider_LifeRegeneration.value == 0)
		{
			slider_LifeRegeneration.value = 0.1f;
		}

		Slider_CamAngle.value = PlayerPrefs.GetFloat("CustomCamAngleSlider");
		if (Slider_CamAngle.value == 0)
		{
			Slider_CamAngle.value = 0.21f;
		}
		
		Damage();
		Speed();
		LifeRegen();
		CamAngle();
	}


	public void Damage()
	{
		// Multiplied by 200, so the default 0.5 shows 100.0 % and is stored as 100.
		float Damage_MoreThan100 = slider_Damage.value * 200;
		Damage_Text.text = Damage_MoreThan100.ToString("0.0") + " %";

		PlayerPrefs.SetFloat("CustomDamage", Damage_MoreThan100);
		PlayerPrefs.SetFloat("CustomDamageSlider", slider_Damage.value);
	}

	public void Speed()
	{
		float Speed_MoreThan100 = slider_Speed.value * 200;
		Speed_Text.text = Speed_MoreThan100.ToString("0.0") + " %";

		PlayerPrefs.SetFloat("CustomSpeed", Speed_MoreThan100);
		PlayerPrefs.SetFloat("CustomSpeedSlider", slider_Speed.value);

	}
	
	public void LifeRegen()
	{
		float LifeRegen_MoreThan100 = slider_LifeRegeneration.value * 200;
		LifeRegen_Text.text = LifeRegen_MoreThan100.ToString("0.0") + " %";

		PlayerPrefs.SetFloat("CustomDLifeRegen", LifeRegen_MoreThan100);
		PlayerPrefs.SetFloat("CustomDLifeRegenSlider", slider_LifeRegeneration.value);
	}

	public void CamAngle()
	{
		// Multiplied by 180, so the default 0.21 gives 37.8 degrees.
		float CamAngle_New = Slider_CamAngle.value * 180f;
		CamAngle_Text.text = CamAngle_New.ToString("0.0") + " degrees";

		PlayerPrefs.SetFloat("CustomCamAngle", CamAngle_New);
		PlayerPrefs.SetFloat("CustomCamAngleSlider", Slider_CamAngle.value);

		camscript.CameraAngle = CamAngle_New;

	}
	
}
