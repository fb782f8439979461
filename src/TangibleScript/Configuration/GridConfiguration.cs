using System;
using System.Collections.Generic;
using System.IO;
using JSONObjectLibrary;
using TangibleScript.Evaluation;
using UnityEngine;

namespace TangibleScript.Configuration
{
    /// <summary>
    /// Builds the grid size and each object's start state from a JSON file in StreamingAssets.
    /// Objects are checked in file order, and the first invalid object aborts construction.
    /// </summary>
    public class GridConfiguration
    {
        /// <summary>
        ///     The different objects on the grid, indexed by their numbers.
        /// </summary>
        public Dictionary<int, TangibleObjectConfiguration> TangibleObjects = new Dictionary<int, TangibleObjectConfiguration>();

        /// <summary>
        ///     The vertical cell count, from 1 to &lt;Inf&gt;
        /// </summary>
        public int VerticalCellCount;

        /// <summary>
        ///     The horizontal cell count, from 1 to &lt;Inf&gt;
        /// </summary>
        public int HorizontalCellCount;

        /// <summary>
        /// Appended to the script name, so a script named "level1" reads "level1.config.json".
        /// </summary>
        private const string ConfigExtension = ".config.json";

        /// <summary>
        /// Reads a configuration from JSON file.
        /// </summary>
        /// <param name="scriptName">The name relative to the script that uses this configuration.</param>
        /// <exception cref="GridConfigurationError">When an error occured parsing the configuration file.</exception>
        public GridConfiguration(string scriptName)
        {
            // Construct absolute path
            string grilleParPathAbsolu =
                Path.Combine(UnityEngine.Application.streamingAssetsPath, scriptName + ConfigExtension);

            JSONObject configuration = new JSONObject(File.ReadAllText(grilleParPathAbsolu), -2, false, false);

            // Read the size of the tangible scripts area
            JSONObject taille = configuration["Grid"]["Size"];
            // The size is read before the objects because every start position is range-checked
            // against these two counts.
            HorizontalCellCount = (int) taille["X"].i;
            VerticalCellCount = (int) taille["Y"].i;

            // Read TangibleObjects
            foreach (JSONObject objet in configuration["TangibleObjects"].list)
            {
                // Read the number of the tangible object
                int numero = (int) objet["Number"].i;
                // Object numbers are dictionary keys, so a repeated number is rejected instead of
                // overwriting the first entry.
                if (TangibleObjects.ContainsKey(numero))
                    throw new GridConfigurationError("Object number " + numero + " already exists");
                // Only single decimal digits, 0 to 9, are accepted.
                if (numero < 0 || numero > 9)
                    throw new GridConfigurationError(
                        "Invalid object number : " + numero + "\t(it should be a decimal digit)");

                // This random colour is kept when the object has no "Color" key. Its saturation is
                // 0.4–0.6 and its value 0.7–0.9.
                Color couleur = UnityEngine.Random.ColorHSV(0f, 1f, 0.4f, 0.6f, 0.7f, 0.9f);
                if (objet.keys.Contains("Color") && !ColorUtility.TryParseHtmlString(objet["Color"].str, out couleur))
                    throw new GridConfigurationError("The color of object number " + numero + " is incorrect");

                int rotation = (int) objet["Rotation"].i;
                // The rotation must be a multiple of 45. For 100°, the error suggests 90° because
                // 100/45 = 2.22 rounds to 2.
                if (rotation%45 != 0)
                    throw new GridConfigurationError("The specified rotation of object number " + numero + " (" +
                                                     rotation + "°) is not a multiple of 45" +
                                                     "\t[closest valid rotation : " +
                                                     Mathf.RoundToInt((rotation/45f))*45 + "° ]");


                JSONObject positionDepart = objet["StartPosition"];
                int positionDepartX = (int) positionDepart["X"].i;
                // X must lie in [0, HorizontalCellCount) and Y in [0, VerticalCellCount), so with
                // a width of 5, X = 5 is rejected.
                if (positionDepartX < 0 || positionDepartX >= HorizontalCellCount)
                    throw new GridConfigurationError("The position of object number " + numero +
                                                     " on the x axis is incorrect");
                int positionDepartY = (int) positionDepart["Y"].i;
                if (positionDepartY < 0 || positionDepartY >= VerticalCellCount)
                    throw new GridConfigurationError("The position of object number " + numero +
                                                     " on the y axis is incorrect");

                TangibleObjects.Add(numero,
                    new TangibleObjectConfiguration(positionDepartX, positionDepartY, rotation, couleur));
            }
        }
    }
}
