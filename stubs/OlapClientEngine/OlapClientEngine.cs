// Stand-in for the OLAP client engine (GARRETRA.RENLAREL.OlapClientEngine.dll). The scripting
// Application loads this assembly from the OLAP analyzer folder when it starts, so that cube
// views can use it; nothing in the suite calls into it, so it holds no members.
namespace GARRETRA.RENLAREL.OlapClientEngine
{
}
