/* Stand-in for qabolalo.dll, the native part of the program's protection that gives the string table its keys.
   It holds no real key: GetStringKey answers the string's id itself, so no hidden string is decoded by it. */
int GetStringKey(int stringId) { return stringId; }
