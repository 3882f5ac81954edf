using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the host's part, as the player would: one command a line (wait, aim, click, type, show).
/// </summary>
public class Host
{
    public readonly SpaceScene Scene;

    public Host(SpaceScene scene)
    {
        Scene = scene;
    }

    /// <summary>Runs one command and returns what it prints, or an empty string.</summary>
    public string Execute(string line)
    {
        // As Unity does with a handler's exception, it is shown and play goes on.
        try
        {
            return Command(line);
        }
        catch (Exception e)
        {
            return e.GetType().Name + ": " + e.Message;
        }
    }

    string Command(string line)
    {
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return "";
        string rest = words.Length > 1 ? words[1] : "";

        switch (words[0])
        {
            case "wait":
                Engine.Run(Number(rest));
                return "";
            case "aim":
                string[] xy = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                Input.mousePosition = new Vector3(Number(xy[0]), Number(xy[1]), 0f);
                return "";
            case "click":
                return Click(rest);
            case "type":
                // As the entry's change would: the text is set, then WarnWarp checks it.
                Scene.Player.Txt_Warp.text = rest;
                Scene.Player.WarnWarp();
                return "";
            case "show":
                return Show();
            default:
                return "unknown command: " + words[0] + " (wait S, aim X Y, click NAME, type TEXT, show)";
        }
    }

    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    string Click(string name)
    {
        Engine.StartPending();
        if (!Scene.Buttons.TryGetValue(name, out Button button))
            return "no button " + name;
        if (!button.gameObject.activeInHierarchy)
            return name + " is not on the screen";
        if (!button.interactable)
            return name + " is locked";
        button.onClick.Invoke();
        return "";
    }

    /// <summary>
    /// Every active Text and floating text as "name: text", each mob and star at the screen pixel that
    /// `aim` takes, each cooling skill's fill, then the game's state and the ship's heading.
    /// </summary>
    string Show()
    {
        StringBuilder output = new StringBuilder();
        foreach (GameObject go in Engine.Objects)
        {
            if (!go.activeInHierarchy)
                continue;
            string text = go.GetComponent<Text>()?.text ?? go.GetComponent<TextMesh>()?.text;
            if (text != null)
                output.AppendLine(go.name + ": " + text.Replace("\n", " / "));
        }
        GameObject[] mobs = GameObject.FindGameObjectsWithTag("Mob");
        Camera camera = Camera.main;
        foreach (GameObject go in mobs.Concat(GameObject.FindGameObjectsWithTag("Star")))
        {
            Vector3 pixel = camera.WorldToScreenPoint(go.transform.position);
            output.AppendLine(go.name + " at " + Math.Round(pixel.x) + ", " + Math.Round(pixel.y));
        }
        foreach (GameObject go in Engine.Objects)
        {
            Image image = go.GetComponent<Image>();
            if (go.activeInHierarchy && image != null && image.fillAmount < 1f)
                output.AppendLine(go.name + ": " + Math.Floor(image.fillAmount * 100f) + "%");
        }
        output.Append("LightYear: " + Scene.GM.LightYear.ToString("0.00", CultureInfo.InvariantCulture)
            + ", QuestArea: " + Scene.GM.QuestArea
            + ", Mobs: " + mobs.Length
            + ", LookAngle: " + Scene.Player.LookAngle.ToString("0", CultureInfo.InvariantCulture));
        return output.ToString();
    }
}
