using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HatManager : MonoBehaviour
{
    [SerializeField]
    private GameObject[] hats;
    private int selectedHatIndex = 0;

    // Start is called before the first frame update
    void Start()
    {
       // Defaults to 0 when unsaved; must index within hats.
       selectedHatIndex = PlayerPrefs.GetInt("SelectedCharactere");
        // Hiding all first leaves only the selected hat visible.
        hideHats();
        hats[selectedHatIndex].SetActive(true); // to display this hat we need to set it to true
    }

    // Update is called once per frame
    void Update()
    {
    }

    void hideHats()
    {
        foreach (GameObject item in hats) 
        {
            item.SetActive(false);
        }
    }
}
