-- A Lua script: the native bridge, GameStateInfo, EventTrigger and Lua functions as C# delegates.
-- C# extension methods called as members through InternalGlobalsExtensions' map; Vector3 array elements.
-- The host hands over what Lua cannot construct: hostNative (banner loaded), trigger, icon, pics,
-- texture, panel (a CanvasGroup), texturePromise, onTexture (a C# callback) and points (a Vector3[]).

print('-- LBNative_IOS')
local native = CS.TORVILOR.LBNative_IOS()
print('channel: ' .. native:GetChannelName())
print('signature accepted: ' .. tostring(native:CheckAppSignature('3F:A1:07')))
native:Start('https://rate.example/app', 'https://more.example/games')
local size = hostNative:GetBannerRealSize(string.byte('B'))
print('banner size: ' .. size.x .. ' x ' .. size.y)
native:InAppPurchase(1, 'com.example.unlock_all', function(code, text)
  print('purchase answer: ' .. code .. ' ' .. text .. (code == 0 and ' (nothing unlocked)' or ''))
end)
local ok, err = pcall(native.Start, native, 'https://rate.example/app', 'https://more.example/games', 1)
print('Start with 1 for the bool: ok=' .. tostring(ok) .. ', error: ' .. err)

print('-- GameStateInfo')
local info = CS.TORVILOR.GameStateInfo()
info.gameName, info.gameState, info.isNewGame = 'Tiny Farm', 0, true
info.showName, info.version = 'Farm', 20240501
info.iconInfo, info.adPic = icon, pics
print('fields: ' .. info.gameName .. ', ' .. info.gameState .. ', ' .. tostring(info.isNewGame) .. ', '
  .. info.showName .. ', ' .. info.version .. ', icon set: ' .. tostring(info.iconInfo == icon)
  .. ', pics set: ' .. tostring(info.adPic == pics))
local function onChange(name)
  print('state of ' .. name .. ' changed to ' .. info:GetGameState())
end
info:OnGameStateChangeCallback('+', onChange)
print('SetGameState(1) twice, then remove the listener and SetGameState(2)')
info:SetGameState(1)
info:SetGameState(1)
info:OnGameStateChangeCallback('-', onChange)
info:SetGameState(2)
print('state now ' .. info:GetGameState())

print('-- EventTrigger')
trigger:AddOnPointerUp(function() print('pointer up reached Lua') end)
trigger:AddOnMove(function() print('move reached Lua') end)
trigger:OnPointerUp(nil)
ok, err = pcall(function() return CS.UnityEngine.EventSystems.EventTrigger() end)
print('EventTrigger(): ' .. err)

print('-- extension methods through the map, array elements')
print('FixTransparency returns the texture itself: ' .. tostring(texture:FixTransparency() == texture))
print('BestFit(100, 100, 10, true) (a Texture entry): ' .. tostring(texture:BestFit(100, 100, 10, true)))
panel:DOFade(0, 1)
print('DOFade(0, 1) started')
print('ToTexture2D returns the promise: ' .. tostring(texturePromise:ToTexture2D(onTexture) == texturePromise))
local p = points[1]
print('points[1] (indices from 0) = ' .. p.x .. ', ' .. p.y .. ', ' .. p.z)
points[2] = {x = 4, y = 5, z = 6}
ok, err = pcall(function() return texture:Flip() end)
print('texture:Flip(): ' .. err)

-- Functions the host takes as C# delegates
function onAnswer(code, text)
  print('onAnswer got ' .. math.type(code) .. ' ' .. code .. ' and "' .. text .. '"')
end
local calls = 0
function isReady()
  calls = calls + 1
  return calls >= 2
end
function setPosition(v)
  print('setPosition got x=' .. v.x .. ' y=' .. v.y .. ' z=' .. v.z)
end
