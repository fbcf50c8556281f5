using Ice;

/// <summary>
/// The client's callback object "observer": the server pushes the role's changes to it. The
/// pushes come on the connection's thread and are handed to the main thread.
/// </summary>
internal class RoleObserver : ServantCallback
{
    public int dispatcher(string operation, BasicStream stream)
    {
        stream.startReadEncaps();
        if (operation == "yuanbaoChanged")
        {
            int yuanbao = stream.readInt();
            AsyncDispatcher.Dispatcher(() =>
            {
                RoleData role = GameDataManager.Instance.roleData;
                if (role != null)
                {
                    role.ChangeYuanbao(yuanbao - role.roleView.yuanbao);
                }
            });
            return 0;
        }
        return 1;
    }
}
