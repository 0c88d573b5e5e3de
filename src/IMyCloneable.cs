/*
 * Base class that gives subclasses a shallow copy through MemberwiseClone and a deep copy through
 * a Json.NET serialize-and-deserialize round trip.
 */
using System;
using Newtonsoft.Json;

public class IMyCloneable<T> : ICloneable where T : class
{
	public IMyCloneable()
	{
	}

	public object  Clone()
	{
		return  this.MemberwiseClone();
	}

	public T  DeepClone()
	{
		string json = JsonConvert.SerializeObject(this);
		return JsonConvert.DeserializeObject<T>(json);
	}

	public T ShallowClone()
	{
		return Clone() as T;
	}

}
