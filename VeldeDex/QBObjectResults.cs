/*
 * Extends QBResults with one untyped GenericObject, set to null after base() has run Clear.
 */
namespace VeldeDex
{
    public class QBObjectResults : QBResults
    {
        public object GenericObject;

        public QBObjectResults() : base()
        {
            GenericObject = null;
        }
    }
}
