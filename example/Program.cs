// Plays Unity's part: the save the other scenes leave, the hat and menu scenes, and the ads they ask for.
using System.Reflection;
using UnityEngine;

// Stores a level and a character from the first two command-line arguments, or 0 when one is
// missing. It then builds the hat scene and logs each hat that stays active. Next it runs every
// menu action of FirsetScene, and finally fires each AndroidTool ad call, whose Java calls the
// stubs log.
PlayerPrefs.SetInt("CurrentLevel", args.Length > 0 ? int.Parse(args[0]) : 0);
PlayerPrefs.SetInt("SelectedCharactere", args.Length > 1 ? int.Parse(args[1]) : 0);

GameObject hatScene = new GameObject("HatScene");
HatManager hatManager = hatScene.AddComponent<HatManager>();
GameObject[] hats = { new GameObject("hat 0"), new GameObject("hat 1"), new GameObject("hat 2") };
// hats is a non-public instance field, so reflection fills it. This has to happen after
// AddComponent has run Awake and before Start is sent.
typeof(HatManager).GetField("hats", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(hatManager, hats);
hatScene.SendMessage("Start", null);
foreach (GameObject hat in hats)
{
    if (hat.activeSelf)
    {
        Debug.Log(hat.name + " shown");
    }
}

GameObject menuScene = new GameObject("MenuScene");
FirsetScene menu = menuScene.AddComponent<FirsetScene>();
menuScene.SendMessage("Start", null);
menu.kefu();
menu.moregame();
menu.yinsi();
menu.Play();
menu.ResetGame();

AndroidTool.single.CallAdEvent(AndroidToolEnum.None, () => Debug.Log("Reward given"));
AndroidTool.single.Ad2Func();
AndroidTool.single.Banner();
AndroidTool.single.QuanPingShiPing();
AndroidTool.single.ExitCallBack();
