using System;
using System.IO;
using UnityEngine;

public class Trace
{
	public Trace ()
	{
	}

    //event analogue à celui défini pour GA
    //pour associer les log de l'un à l'autre
    static string nomFic = "trace.xml";

    /// <summary>
    /// Arguments go into the XML without escaping; each call appends one event line with the Unix
    /// time in whole seconds.
    /// </summary>
    public static void ajouterEvt(string nom, string comment)
    {
        string entrée = "<event><type>" + nom + "</type><time>";
        
        int timestamp = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;

        entrée += timestamp + "</time><comment>" + comment + "</comment></event>\r\n";
        // The file lives in the StreamingAssets folder and grows without limit.
        string fichier = Path.Combine(Application.streamingAssetsPath, nomFic);
        
        File.AppendAllText (fichier, entrée);
	}
}
