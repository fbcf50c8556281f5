-- The login screen's server picker: the last-login servers and all servers as buttons named
-- last_<id> and server_<id>, showing the server names. A press hands the server to
-- LoginUI.OnServerSelected and closes it.
local MFServerListScrollPan = {}

MFServerListScrollPan.LAYOUT = "/ui_edit/xml/xSanguo/login/ui_login_xuanqu.gui.xml"

function MFServerListScrollPan:Show(loginUI)
    self:Close()
    self.grids = {}
    local root = XSanguoUIEditor.Instance:CreateFromFile(self.LAYOUT)
    local template = root:GetUI("btn_fuwuqi")
    template:RemoveFromParent(false)
    self:Fill(root:GetUI("cav_zuijin"), template, LoginSession.Instance.LastLoginedServers, "last_", loginUI)
    self:Fill(root:GetUI("cav_quanbu"), template, LoginSession.Instance.ServerList, "server_", loginUI)
    template:Dispose()
    root:GetUI("btn_guanbi_xuanqu").OnTouchClick = function(sender)
        self:Close()
    end
    loginUI:AddChild(root)
    self.root = root
end

-- One button a server, top to bottom: a scroll grid that this adapter table fills.
function MFServerListScrollPan:Fill(list, template, servers, prefix, loginUI)
    if servers == nil then
        return
    end
    local picker = self
    local adapter = {}
    function adapter:CreateItem()
        return template:Clone()
    end
    function adapter:ParseData(button, server, index)
        button.Name = prefix .. server.ID
        button.Text = server.Name
        button.OnTouchClick = function(sender)
            loginUI:OnServerSelected(server)
            picker:Close()
        end
    end
    local grid = MFUIVScrollGridLua()
    grid:InitGrid(adapter, servers, list)
    table.insert(self.grids, grid)
end

-- The grids dispose their buttons, those scrolled out of the lists too.
function MFServerListScrollPan:Close()
    if self.root ~= nil then
        for _, grid in ipairs(self.grids) do
            grid:RemoveAll()
        end
        self.root:RemoveFromParent(true)
        self.root = nil
    end
end

return MFServerListScrollPan
