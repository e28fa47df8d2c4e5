/*
 * Hands out one shared T per type argument, created with T's parameterless constructor.
 */
using UnityEngine;

public class Singleton<T> where T : new()
{
	private  Singleton() { }

	
	public static T Instance
	{
		get
		{
			return SingletonCreator.instance;
		}
	}

	private class SingletonCreator
	{
		internal static readonly T instance = new T();
	}
}
