namespace TangibleScript.Evaluation
{
    /// <summary>
    /// Objet tangible simulé : son numéro et son orientation en degrés
    /// </summary>
    public class ObjetTangible
    {
        public int numero;
        /// <summary>
        /// Heading in degrees. The simulator's turns keep it in [0, 360) once it starts there.
        /// </summary>
        public int angle;

        public ObjetTangible(int num, int direction)
        {
            numero = num;
            angle = direction;
        }
    }
}
