// Stand-in for the UnityScript runtime library that src/script_Instantiate.cs names and does not use.
namespace UnityScript.Lang
{
}
