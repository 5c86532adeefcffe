namespace GEST_BUS
{
    /// <summary>
    /// The logged-in user that Login keeps; the page reads the user's fields from the service.
    /// </summary>
    public class Usuario
    {
    }
}
