using System.Collections.Generic;

namespace GEST_BUS.Model
{
    /// <summary>
    /// The points of one RutaLinea row.
    /// </summary>
    public class Puntos
    {
        public List<Posicion> puntos { get; set; }
    }
}
