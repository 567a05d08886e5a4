/*
 * Empty class with no members; it holds no enum values.
 */
using UnityEngine;

public class EnumType
{

}
