// Namespaces the screens import with using lines and take no type from.
namespace GameCore.Judgement
{
}

namespace GameCore.View
{
}

namespace UI.CommonDialog
{
}
