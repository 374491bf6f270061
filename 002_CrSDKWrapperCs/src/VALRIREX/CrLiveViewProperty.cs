/*
 * Built by CWLvPropToCrLvProp, which boxes currentValue with the type valueType names.
 */
namespace VALRIREX
{
    /* Live view property */
    public class CrLiveViewProperty<T>
    {
        public CrLiveViewPropertyCode code;
        public CrDataType valueType;
        public CrPropertyEnableFlag enableFlag;
        public T currentValue;
    }
}
