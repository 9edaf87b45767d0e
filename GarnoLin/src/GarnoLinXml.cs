/*
 * Declares an empty abstract base class with only a protected constructor.
 */
namespace GarnoLin
{
    abstract class GarnoLinXml
    {
        protected GarnoLinXml()
        {
        }
    }
}
