/*
 * Unity property attribute whose constructor stores a System.Type in propType.
 */
using UnityEngine;

public class BitMaskAttribute : PropertyAttribute
{
    public System.Type propType;
    
    public BitMaskAttribute(System.Type aType)
    {
        propType = aType;
    }
}
