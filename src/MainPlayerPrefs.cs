/*
 * Runs the main menu. It shows New Game or Play based on the saved Gplayed flag, opens name entry,
 * and saves the name and flag before loading scene 3. It also swaps between the menu, settings and
 * credits panels. Start hides the optional panels and caches the Text components that Update and
 * confirmname read.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class MainPlayerPrefs : MonoBehaviour {

   public GameObject plsentername;
   public GameObject settingspannel;
   public GameObject mainmenupannel;


   public GameObject creditcanvas;
   public GameObject Inputcanvas;
   public GameObject inputnamepannel;
   public GameObject playernametxt;
   public GameObject playgamebutton;
   public GameObject newgamebutton;
   public GameObject placheholdertxt;
   public GameObject pname;
   Text placeholder;
   Text Playerinputname;
    bool hidenewgame;

    /// <summary>
    /// Read from the Gplayed preference in Start; it is 1 once confirmname has stored the flag, and
    /// 0 if it was never set or after ResetGame.
    /// </summary>
    public static int Gameplayed = 0;


	void Start () {
      
        Time.timeScale = 1;
        creditcanvas.SetActive(false);
        Playerinputname = pname.GetComponent<Text>();
        Inputcanvas.SetActive(false);
        inputnamepannel.SetActive(false);
        plsentername.SetActive(false);
        settingspannel.SetActive(false);
        Gameplayed = PlayerPrefs.GetInt("Gplayed");
        placeholder = placheholdertxt.GetComponent<Text>();
	}
	
	
	void Update ()
    {

        if (Gameplayed == 1)
        {
            newgamebutton.SetActive(false);
            playgamebutton.SetActive(true);
        }

        if (Gameplayed == 0)
        {
            newgamebutton.SetActive(true);
            playgamebutton.SetActive(false);
        }

        // Checked after the Gameplayed rules so it wins on the frame Playername sets it; it is
        // cleared at once, so later frames follow Gameplayed again.
        if (hidenewgame)
        {
            newgamebutton.SetActive(false);
            playgamebutton.SetActive(true);
            hidenewgame = false;
        }

        // An input field disables its placeholder once it holds text, so a disabled placeholder
        // means a name was typed.
        if (placeholder.enabled == false)
        {
            plsentername.SetActive(false);
        }
        
    }



    public void Playername()
    {
        Inputcanvas.SetActive(true);
        inputnamepannel.SetActive(true);
        
        
        hidenewgame = true;
    }
     

    public void  loadnextscene()
    {
        Application.LoadLevel(3);
    
    }


    public void confirmname()
    {
       
       

        if (placeholder.enabled == false)
        {
           // Saving the flag before leaving makes later visits to the menu show Play instead of
           // New Game.
           PlayerPrefs.SetInt("Gplayed",1);
           PlayerPrefs.SetString("Plname",Playerinputname.text);
           Inputcanvas.SetActive(false);
           loadnextscene();
        }

        else
        {
            plsentername.SetActive(true);
        }

        
    }
       
    


    public void ResetGame()
    {
        // Clears every saved preference, including Gplayed and Plname, then loads scene 2.
        PlayerPrefs.DeleteAll();
        Application.LoadLevel(2);
    }


    public void SettingsOn()
    {
        mainmenupannel.SetActive(false);
        settingspannel.SetActive(true);
    }


    public void SettingsOff()
    {
        mainmenupannel.SetActive(true);
        settingspannel.SetActive(false);
    }

    public void exit()
    {
        Application.Quit();
    }




    public void Credits()
    {
        settingspannel.SetActive(false);
        creditcanvas.SetActive(true);
       
    }


    public void BacktoSettings()
    {

        settingspannel.SetActive(true);
        creditcanvas.SetActive(false);
        

    }


}
