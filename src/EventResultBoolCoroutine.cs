/*
 * A callback taking a bool result and returning a coroutine's enumerator.
 */
using System.Collections;

public delegate IEnumerator EventResultBoolCoroutine(bool result);
