/*
 * Runs the rock-cracking shop panel and switches between shop menus. StartHammer spends one Stone,
 * locks the buttons and plays the hammer animation. EndHammer rolls one reward into PlayerMove and
 * unlocks them. OneShotting cracks up to 1000 stones at once after a rewarded ad finishes, and
 * OKOneShot closes its result panel. StoneAds, kept in PlayerPrefs, counts hammers until the next
 * interstitial ad.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class StoneMove : MonoBehaviour
{
    public GameObject GM;
    public GameObject Hammer;
    public GameObject Player;

    public GameObject[] Menus;

    public GameObject UI_OneShot;
    public Text Txt_Get;
    public Image Stone;
    public Sprite[] Stones;
    public Button[] Buttons;
    public Text Txt_Result;
    public Text Txt_StoneNum;

    public int StoneAds;

    void Start()
    {
        StoneAds = PlayerPrefs.GetInt("StoneAds", 3);
    }

    void FixedUpdate()
    {
        // Refreshed every physics step so the shown count follows any change to PlayerMove.Stone.
        Txt_StoneNum.text = "남은 암석 : " + Player.GetComponent<PlayerMove>().Stone + "개";
    }

    public void StartHammer()
    {
        if (Player.GetComponent<PlayerMove>().Stone > 0)
        {
            // With the saved default of 3, hammers one to three count down to 0 and the fourth
            // shows an ad. After that the counter restarts at 10, so an ad comes every eleventh
            // hammer. Saving after each hammer keeps the count across sessions.
            if (StoneAds <= 0)
            {
                StoneAds = 10;
                GM.GetComponent<AdMobMove>().ShowInterAd();
            }
            else
                StoneAds--;

            PlayerPrefs.SetInt("StoneAds", StoneAds);

            Player.GetComponent<PlayerMove>().Stone--;

            // The buttons stay locked until EndHammer re-enables them.
            for (int i = 0; i < Buttons.Length; i++)
            {
                Buttons[i].interactable = false;
            }

            Txt_Result.text = "까는 중...";
            Stone.sprite = Stones[0];

            Hammer.GetComponent<Animator>().Rebind();
            Hammer.GetComponent<Animator>().Play("Hammering");
        }
    }

    public void EndHammer()
    {
        // R is uniform over 0..100, so the five outcomes come up about 40%, 20%, 20%, 15% and 5%
        // of the time. Multi is KillStones; at 4 the money outcomes give 120, 190, 500 and 1,300.
        float R = Random.Range(0f, 100f);
        int Multi = Player.GetComponent<PlayerMove>().KillStones;

        if (R <= 40f)
        {
            Txt_Result.text = "돌맹이가 나왔습니다! (+" + (Multi * 5d + 100d).ToString("#,##0") + "원)";
            Stone.sprite = Stones[0];

            // Money is capped at 500,000,000,000 here and in every other reward; power stones are
            // clamped to 0..2,000,000,000.
            Player.GetComponent<PlayerMove>().Money = System.Math.Min(Player.GetComponent<PlayerMove>().Money + (Multi * 5d + 100d), 500000000000);
        }
        else if (R <= 60f)
        {
            Txt_Result.text = "철광석이 나왔습니다! (+" + (Multi * 10d + 150d).ToString("#,##0") + "원)";
            Stone.sprite = Stones[1];

            Player.GetComponent<PlayerMove>().Money = System.Math.Min(Player.GetComponent<PlayerMove>().Money + (Multi * 10d + 150d), 500000000000);
        }
        else if (R <= 80f)
        {
            // Random.Range with ints excludes the upper bound, so PS is 1 to 10.
            int PS = Random.Range(1, 11);

            Txt_Result.text = "파워스톤이 나왔습니다! (+" + PS + "개)";
            Stone.sprite = Stones[4];

            Player.GetComponent<PlayerMove>().PowerStone = Mathf.Clamp(Player.GetComponent<PlayerMove>().PowerStone + PS, 0, 2000000000);
        }
        else if (R <= 95f)
        {
            Txt_Result.text = "금이 나왔습니다! (+" + (Multi * 50d + 300d).ToString("#,##0") + "원)";
            Stone.sprite = Stones[2];

            Player.GetComponent<PlayerMove>().Money = System.Math.Min(Player.GetComponent<PlayerMove>().Money + (Multi * 50d + 300d), 500000000000);
        }
        else
        {
            Txt_Result.text = "다이아가 나왔습니다! (+" + (Multi * 200d + 500d).ToString("#,##0") + "원)";
            Stone.sprite = Stones[3];

            Player.GetComponent<PlayerMove>().Money = System.Math.Min(Player.GetComponent<PlayerMove>().Money + (Multi * 200d + 500d), 500000000000);
        }

        for (int i = 0; i < Buttons.Length; i++)
        {
            Buttons[i].interactable = true;
        }
    }

    public void OneShotting()
    {
        double Money = 0;
        float PS = 0;
        int Multi = Player.GetComponent<PlayerMove>().KillStones;

        // Rolls once per stone, up to 1000, with the same odds and amounts as EndHammer, summing
        // money and power stones so they are applied once at the end.
        for (int i = 0; i < Mathf.Clamp(Player.GetComponent<PlayerMove>().Stone, 0, 1000); i++)
        {
            float R = Random.Range(0f, 100f);

            if (R <= 40f)
                Money += System.Math.Min(Multi * 5d + 100d, 500000000000);
            else if (R <= 60f)
                Money += System.Math.Min(Multi * 10d + 150d, 500000000000);
            else if (R <= 80f)
            {
                PS += Mathf.Clamp(Random.Range(1, 11), 0, 2000000000);
            }
            else if (R <= 95f)
                Money += System.Math.Min(Multi * 50d + 300d, 500000000000);
            else
                Money += System.Math.Min(Multi * 200d + 500d, 500000000000);
        }

        // Removes 1000 floored at 0, matching the roll count: 250 stones leave 0, and 1500 leave
        // 500.
        Player.GetComponent<PlayerMove>().Stone = Mathf.Max(Player.GetComponent<PlayerMove>().Stone - 1000, 0);

        UI_OneShot.SetActive(true);
        Txt_Get.text = "- 추가자금 : " + Money.ToString("#,##0") + "원\n- 파워스톤 : " + PS.ToString("#,##0") + "개";

        Player.GetComponent<PlayerMove>().Money = System.Math.Min(Player.GetComponent<PlayerMove>().Money + Money, 500000000000);
        // PS is summed as a float. 1000 rolls of at most 10 stay far below 16777216, where float
        // integers stop being exact, so it is added to the stones as a whole number.
        Player.GetComponent<PlayerMove>().PowerStone = Mathf.Clamp(Player.GetComponent<PlayerMove>().PowerStone + (int)PS, 0, 2000000000);

        // The buttons stay locked behind the result panel until OKOneShot.
        for (int i = 0; i < Buttons.Length; i++)
        {
            Buttons[i].interactable = false;
        }
    }

    public void OKOneShot()
    {
        UI_OneShot.SetActive(false);

        for (int i = 0; i < Buttons.Length; i++)
        {
            Buttons[i].interactable = true;
        }
    }

    public void UpgradeShop()
    {
        // Each menu method hides every panel and shows one: 0 upgrade, 1 stone, 2 burn time, 3
        // help, 4 super, so Menus needs at least five entries.
        for (int i = 0; i < Menus.Length; i++)
        {
            Menus[i].SetActive(false);
        }

        Menus[0].SetActive(true);
    }

    public void SuperShop()
    {
        for (int i = 0; i < Menus.Length; i++)
        {
            Menus[i].SetActive(false);
        }

        Menus[4].SetActive(true);
    }

    public void StoneShop()
    {
        for (int i = 0; i < Menus.Length; i++)
        {
            Menus[i].SetActive(false);
        }

        Menus[1].SetActive(true);

        // Opening the stone shop resets the result line and shows the first stone sprite.
        Txt_Result.text = "암석을 까려면 망치를 클릭!!";
        Stone.sprite = Stones[0];
    }

    public void BurnTimeShop()
    {
        for (int i = 0; i < Menus.Length; i++)
        {
            Menus[i].SetActive(false);
        }

        Menus[2].SetActive(true);
    }

    public void HelpShop()
    {
        for (int i = 0; i < Menus.Length; i++)
        {
            Menus[i].SetActive(false);
        }

        Menus[3].SetActive(true);
    }

    public void ShowRewardedAd()
    {
        // The ad is offered only when there is at least one stone to crack.
        if (Advertisement.IsReady("rewardedVideo") && Player.GetComponent<PlayerMove>().Stone > 0)
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    private void HandleShowResult(ShowResult result)
    {
        // Only a finished ad cracks stones; skipped or failed ads just log and use none.
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                OneShotting();
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
}
