/*
 * Shop item keyed by its object name, which must parse as a number. PlayerPrefs hold ownership as
 * "BUY" plus that name, the coin total, and the chosen item under "use". Start hides the price and
 * labels owned items; a click first tries a purchase, otherwise selects the owned item and
 * relabels other owned buttons.
 */
using UnityEngine;

public class Store : MonoBehaviour
{
    public Sprite BUY;
    public Sprite use;
    public Sprite remove;
    public GameObject[] birds;

    public int i;

	void Start ()
    {
        // Item 1 is always owned, and "use" falls back to it while unset, since GetInt returns 0
        // for a missing key.
        PlayerPrefs.SetInt("BUY1", 1);
        if (PlayerPrefs.GetInt("use") == 0)
        {
            PlayerPrefs.SetInt("use", 1);
        }

        if (PlayerPrefs.GetInt("BUY" + transform.name) == 1)
        {
            transform.FindChild("Price" + transform.name).gameObject.GetComponent<MeshRenderer>().enabled = false;

            if (PlayerPrefs.GetInt("use") == int.Parse(transform.name))
            {
                transform.FindChild("Button").gameObject.GetComponent<TextMesh>().text = "Using";
            }
            else 
            {
                transform.FindChild("Button").gameObject.GetComponent<TextMesh>().text = "Use";
            }
        }
	}
	
	void OnMouseDown()
    {

        birds = GameObject.FindGameObjectsWithTag("BUY");

        // The first three characters of the price text are parsed as the cost, so "150 coins"
        // costs 150; buying needs the item unowned and enough coins.
        if (PlayerPrefs.GetInt("BUY" + transform.name) == 0 && PlayerPrefs.GetInt("coins") >= int.Parse(transform.FindChild("Price"+transform.name).gameObject.GetComponent<TextMesh>().text.Substring(0,3)))
        {
            transform.FindChild("Price" + transform.name).gameObject.GetComponent<MeshRenderer>().enabled = false;
            
            PlayerPrefs.SetInt("BUY" + transform.name, 1);
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - int.Parse(transform.FindChild("Price" + transform.name).gameObject.GetComponent<TextMesh>().text.Substring(0, 3)));
            transform.FindChild("Button").gameObject.GetComponent<TextMesh>().text = "Use";
            
        
        }
        else if (PlayerPrefs.GetInt("use") != int.Parse(transform.name) && PlayerPrefs.GetInt("BUY" + transform.name) == 1)
        {
            PlayerPrefs.SetInt("use", int.Parse(transform.name));
            transform.FindChild("Button").gameObject.GetComponent<TextMesh>().text = "Using";
            // Tagged buttons are identified by their parent's item name; every other owned item
            // drops back to "Use".
            foreach (GameObject button in birds)
            {
                if ((PlayerPrefs.GetInt("BUY" + button.transform.parent.name) == 1 && button.transform.parent.name != transform.name))
                {
					button.GetComponent<TextMesh>().text = "Use";
                }
            }

        }
        
	}
}
