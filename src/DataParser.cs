using UnityEngine;

public class DataParser
{
    private const char outSeparanor = ';';
    private const char innerSeparanor = '|';

}
