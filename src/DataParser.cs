/*
 * Holds two constant separator characters, ';' and '|', and nothing else.
 */
using UnityEngine;

public class DataParser
{
    private const char outSeparator = ';';
    private const char innerSeparator = '|';

}
