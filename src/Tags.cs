/*
 * Holds tag names as constants for comparing against GameObject tags.
 */
using UnityEngine;

public class Tags  {

    public const string Crossbar = "Crossbar";

}
