/*
 * Renders the current scene as text for the show command. It first prints the scene name, then a
 * line for each live object's non-empty Text, RawImage texture, InputField and Dropdown, then the
 * buttons with their states and the coloured code lines. Next comes a character map of the grid
 * with one line per piece, followed by lines for the calibration centre, the scan area, marks and
 * path segments. Positions pass through Camera.main to screen pixels, and colours are named by
 * comparing them with the colours in Scenes.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The screen as text: the active UI, the code panel and the grid.</summary>
public static class View
{
    public static string Show()
    {
        var lines = new List<string> { "scene " + Engine.SceneName };
        var live = Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).ToList();
        // Text positions are appended only when a DetectionTracking exists, which is in the
        // detection scene.
        var tracking = Object.FindObjectsOfType<DetectionTracking>().Length > 0;
        foreach (var go in live)
        {
            var text = go.GetComponent<Text>();
            // Each line break is followed by four spaces, so continuation lines stand apart from
            // the next [name] entry.
            if (text != null && text.text != "")
                lines.Add("[" + go.name + "] " + text.text.Replace("\n", "\n    ") + (tracking ? " at " + Mathf.RoundToInt(go.transform.position.x) + " " + Mathf.RoundToInt(go.transform.position.y) : ""));
            var image = go.GetComponent<RawImage>();
            // Only a texture with a null name is described by Drawing.
            if (image != null && image.texture != null) lines.Add("[" + go.name + "] " + (image.texture.name ?? Drawing(image.texture as Texture2D)));
            var field = go.GetComponent<InputField>();
            if (field != null) lines.Add("[" + go.name + "] " + field.text);
            var dropdown = go.GetComponent<Dropdown>();
            // The selected option is marked "> ": with value 1, "0 Objet 1 | > 1 Objet 2".
            if (dropdown != null) lines.Add("[" + go.name + "] " + string.Join(" | ", dropdown.options.Select((o, i) => (i == dropdown.value ? "> " : "") + i + " " + o.text)));
        }
        var buttons = live.Where(g => g.GetComponent<Button>() != null).ToList();
        lines.Add("buttons: " + string.Join(" ", buttons.Select(ButtonLabel)));

        var code = GameObject.FindGameObjectsWithTag("CODE").Select(g => g.GetComponent<TextMesh>()).Where(t => t != null).ToList();
        for (var i = 0; i < code.Count; i++)
            lines.Add(string.Format("{0,3} {1,-9} {2}", i + 1, ColorName(code[i].color), code[i].text));

        var grid = Object.FindObjectsOfType<GridScript>().FirstOrDefault();
        var cells = GameObject.FindGameObjectsWithTag("Cell");
        if (grid != null && cells.Length > 0)
        {
            // Pieces are keyed by grid position; two on one cell make ToDictionary throw
            // ArgumentException, which Run answers with the help text.
            var pieces = TangibleObjectScript.List().Where(p => p.OccupiedCell != null)
                .ToDictionary(p => grid.getPosition(p.OccupiedCell));
            // Rows go from y = Lines-1 down to 0, so up on screen is up in the map; a cell is " ."
            // or the piece number plus an arrow for its rotation rounded to 45, e.g. 100 rounds to
            // 90 and prints "^".
            for (var y = grid.Lines - 1; y >= 0; y--)
                lines.Add(string.Join(" ", Enumerable.Range(0, grid.Columns).Select(x =>
                    pieces.TryGetValue(new Vector2(x, y), out var p) ? p.TangibleObjectNumber + Heading(45 * Mathf.RoundToInt(p._objectRotation / 45f)) : " .")));
            foreach (var p in pieces.Values.OrderBy(p => p.TangibleObjectNumber))
            {
                var screen = Camera.main.WorldToScreenPoint(p.transform.position);
                lines.Add("piece " + p.TangibleObjectNumber + " at cell " + grid.getPosition(p.OccupiedCell) + " heading " + p._objectRotation
                          + " screen " + Mathf.RoundToInt(screen.x) + " " + Mathf.RoundToInt(screen.y));
            }
        }
        var center = Object.FindObjectsOfType<CalibrationScript>().Select(c => c.CenterImage).FirstOrDefault();
        if (center != null)
            lines.Add("[center] " + center.sprite.name + " filled " + Mathf.RoundToInt(center.fillAmount * 100) + "%");
        var scan = GameObject.Find("ScanCorner");
        if (scan != null)
        {
            var box = scan.GetComponent<BoxCollider2D>().bounds;
            Vector3 min = Camera.main.WorldToScreenPoint(box.min), max = Camera.main.WorldToScreenPoint(box.max);
            lines.Add("scan area: screen x " + Mathf.RoundToInt(min.x) + "-" + Mathf.RoundToInt(max.x) + ", y " + Mathf.RoundToInt(min.y) + "-" + Mathf.RoundToInt(max.y));
        }
        // Every LineRenderer except path segments counts as a mark at its first point; marks at
        // the same screen point print once.
        foreach (var mark in Object.FindObjectsOfType<LineRenderer>().Where(l => l.tag != "LineContainer").Select(l => Camera.main.WorldToScreenPoint(l.GetPosition(0))).Distinct())
            lines.Add("mark at screen " + Mathf.RoundToInt(mark.x) + " " + Mathf.RoundToInt(mark.y));
        var path = GameObject.FindGameObjectsWithTag("LineContainer").Length;
        if (path > 0) lines.Add("path: " + path + " segments drawn");
        return string.Join("\n", lines);
    }

    /// <summary>
    /// Counts the pixels that are not white under the approximate colour comparison; a white 1x1
    /// texture prints "blank".
    /// </summary>
    static string Drawing(Texture2D texture)
    {
        var points = 0;
        for (var y = 0; y < texture.height; y++)
            for (var x = 0; x < texture.width; x++)
                if (texture.GetPixel(x, y) != Color.white) points++;
        return points == 0 ? "blank" : "drawing of " + points + " pixels";
    }

    static string ButtonLabel(GameObject go)
    {
        var label = go.name;
        var size = ((RectTransform)go.transform).sizeDelta;
        // A level button wider than 30 is taken as the current level.
        if (go.name.StartsWith("level") && size.x > 30) label += "[current]";
        var color = go.GetComponent<Image>().color;
        // A colour other than white means won: exactly Succeeded means no errors, any other colour
        // means errors.
        if (color != Color.white) label += color == Scenes.Succeeded ? "[won]" : "[won with errors]";
        if (!go.GetComponent<Button>().interactable || !go.GetComponent<Button>().enabled) label += "(locked)";
        return label;
    }

    static string Heading(int angle)
    {
        // Normalises the angle into 0..359 first: -45 becomes 315 and gives "\\"; a value between
        // multiples is floored, e.g. 100 picks index 2.
        return new[] { ">", "/", "^", "\\", "<", "/", "v", "\\" }[((angle % 360 + 360) % 360) / 45];
    }

    static string ColorName(Color c)
    {
        // Any colour outside the tolerance of the three named ones prints as default.
        return c == Scenes.Current ? "current" : c == Scenes.Failed ? "failed" : c == Scenes.Succeeded ? "succeeded" : "default";
    }
}
