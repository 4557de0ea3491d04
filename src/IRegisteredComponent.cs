/*
 * Lets an implementing component report the base class type it is registered under.
 */
using System;
using UnityEngine;

public interface IRegisteredComponent
{
    Type GetRegisteredComponentBaseClassType();
}
