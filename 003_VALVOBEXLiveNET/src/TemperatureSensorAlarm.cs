namespace VALVOBEX.LiveNET
{
}
