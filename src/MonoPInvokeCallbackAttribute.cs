/*
 * An attribute that accepts a Type argument and keeps nothing from it.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : Attribute {

	public MonoPInvokeCallbackAttribute(Type type) {
	}
}
