namespace GEST_BUS.Model
{
    /// <summary>
    /// A stop of a route line.
    /// </summary>
    public class Parada
    {
    }
}
