/*
 * Two routine origins: Own = 0 and Prepared = 1.
 */
namespace Elronix.Domain
{
    public enum RutineType
    {
        Own,
        Prepared
    }
}
