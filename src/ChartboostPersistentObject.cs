/*
 * Declares a serializable component with no fields or behaviour of its own.
 */
using UnityEngine;

using System;

[Serializable]
public class ChartboostPersistentObject : MonoBehaviour
{
}
