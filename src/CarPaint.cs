/*
 * Applies paint and accent colors to the chosen material of a car mesh. The CarPaint with no other
 * CarPaint above it is the top: it registers both handlers with GameGUI, records each color with
 * GameData.AddCarSpec and forwards it to the CarPaints below it, while the others only recolor
 * their own material.
 */
using UnityEngine;
using App.Strings;

public class CarPaint : MonoBehaviour 
{
	Material paintMaterial;

	bool hasInited = false;
	
	bool isTopOfTree = false;

	public bool propagatePaint = false;

    public bool useDarkTint = true;

    void OnEnable()
    {
    }

	//use this for initialization
	void Start () 
	{
        // Either Apply method may run Start before Unity does, and this flag stops a second setup.
        if (hasInited)
        {
            return;
        }

		CarPaint topPaint;

		if (transform.parent != null)
		{
			topPaint = transform.parent.GetComponentInParent<CarPaint>();

		}
		else
		{
			// With no parent the search begins at this object, so a root component normally finds
			// itself and becomes the top.
			topPaint = GetComponentInChildren<CarPaint>();
		}

		if (topPaint == null || topPaint == this)
		{
			Debug.Log(GetComponentInParent<CarPaint>().name);
			isTopOfTree = true;

			GameGUI.RegisterP(StringTable.GetString1363(), ApplyPaintColor);
			GameGUI.RegisterP(StringTable.GetString1364(), ApplyAccentColor);
		}

		if (GetComponent<MeshRenderer>())
		{
			paintMaterial = GetComponent<MeshRenderer>().materials[0];
			// Slot 0 is the default; with several materials the last match for the first key wins,
			// and the second key is tried only if the first matched nothing.
			if (GetComponent<MeshRenderer>().materials.Length > 1)
			{
				bool solidFound = false;
				foreach (Material m in GetComponent<MeshRenderer>().materials)
				{
					if (m.name.ToLower().Contains(StringTable.GetString1365()))
					{
						paintMaterial = m;
						solidFound = true;
					}
				}
				if (!solidFound)
				{
					foreach (Material m in GetComponent<MeshRenderer>().materials)
					{
						if (m.name.ToLower().Contains(StringTable.GetString1366()))
						{
							paintMaterial = m;
						}
					}
				}
			}

		}

		hasInited = true;
	}

	public void ApplyPaintColor(params object[] parameters)
	{
		if (parameters.Length == 0)
		{
			return;
		}

		Color color = (Color) (parameters [0]);

		if (!hasInited) 
		{
			Start();		
		}

		if (paintMaterial) 
		{
			paintMaterial.color = color;
            if (useDarkTint)
            {
                // Each channel drops by 0.2, so 0.5 grey gives 0.3 grey at alpha 1.
                paintMaterial.SetColor(StringTable.GetString1367(), new Color(color.r - 0.2f, color.g - 0.2f, color.b - 0.2f));
            }
		}

		if (isTopOfTree) 
		{
			GameData.AddCarSpec (StringTable.GetString1353(), color);

			foreach (CarPaint paint in GetComponentsInChildren<CarPaint>())
			{
				if (paint != this)
				{
					paint.ApplyPaintColor(color);
				}
			}
		}
	}

	public void ApplyAccentColor(params object[] parameters)
	{
        if (parameters.Length == 0)
        {
            return;
        }

        Color color = (Color)(parameters[0]);

        if (!hasInited)
        {
            Start();
        }

		if (paintMaterial && (propagatePaint)) 
		{
			paintMaterial.SetColor(StringTable.GetString1368(), color);
		}

		if (isTopOfTree) 
		{
			GameData.AddCarSpec (StringTable.GetString1356(), color);

			foreach (CarPaint paint in GetComponentsInChildren<CarPaint>())
			{
				if (paint != this && paint.propagatePaint)
				{
					paint.ApplyAccentColor(color);
				}
			}
		}
	}
}
