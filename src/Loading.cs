/*
 * Fills this UI image toward full each frame and, once it is nearly full, loads the scene whose
 * index was saved under the Nxtlevel preference.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Loading :MonoBehaviour
{
    Image myImage;
    public static int Nextlevel;
    public float Delay =1;
    
    void Start()
    {
        myImage = GetComponent<Image>();
        Nextlevel = PlayerPrefs.GetInt("Nxtlevel");  
    }

    void Update()
    {
       // Each frame closes a Time.deltaTime*Delay share of the remaining gap, so the fill slows as
       // it nears 1.
       myImage.fillAmount = Mathf.Lerp(myImage.fillAmount, 1, Time.deltaTime * Delay);

        if (myImage.fillAmount >=.99)
        {
            Application.LoadLevel(Nextlevel);
        }

        
    }
}
