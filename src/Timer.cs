/*
 * Runs a task once after a delay, as a coroutine owned by the given behaviour, which stops when
 * that object is destroyed.
 */
using System;
using System.Collections;
using UnityEngine;

public static class Timer
{
	public static void Schedule(MonoBehaviour behaviour, float delay, Action task)
	{
		behaviour.StartCoroutine(Run(delay, task));
	}

	private static IEnumerator Run(float delay, Action task)
	{
		yield return new WaitForSeconds(delay);
		task();
	}
}
