// Frm001.cs and Frm001a.cs import this namespace; nothing in it is used.
namespace LibFunBase
{
}
