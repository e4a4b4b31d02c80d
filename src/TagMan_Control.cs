/*
 * An empty behaviour whose only member is a Main method that does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class TagMan_Control : MonoBehaviour
{
    public virtual void Main() {
    }
}
