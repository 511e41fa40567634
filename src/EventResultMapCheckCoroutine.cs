/*
 * Like the bool coroutine callback, but it also takes a map kind.
 */
using System.Collections;

public delegate IEnumerator EventResultMapCheckCoroutine(bool result, BackgroundKind mapKind);
