/*
 * Declares a public delegate type that takes one string message and returns nothing.
 */
using UnityEngine;

public delegate void delegateInput(string message);
