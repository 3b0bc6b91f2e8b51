// Stand-in for Boo's runtime namespace: the script names it and uses nothing from it.
namespace Boo.Lang
{
}
