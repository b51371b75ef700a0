/*
 * Playing state: it owns the touch input handler, switches the game camera to its "Game" state on
 * entry, optionally starts recording, and advances the game each frame through ProcessGame. Input
 * the handler does not consume falls through to the base state.
 */
using UnityEngine;

public class ZBGameStateGame : ZBGameState {
    private ZBGameInput _InputHandler   = null;

    public ZBGameStateGame(ZBGame ownerGame) : base(ownerGame) {
        // Built here, so the handler binds its gesture callbacks to the game mode that is current
        // when this state is constructed.
        _InputHandler = new ZBGameInput(_OwnerGame);
    }

    public override void Start() {
        base.Start();

        _InputHandler.Start();
    }
    
    public override void OnEnter(ZBState prevState, object param1, object param2) {
        base.OnEnter(prevState, param1, param2);

        _OwnerGame.GameCamera.GotoState("Game");

        if(ZBAppOption.RecordGame) {
            _OwnerGame.StartRecording();
        }
    }

    public override void Update() {
        base.Update();

        _OwnerGame.ProcessGame();
    }

    public override bool HandleInput() {
        if(_InputHandler.HandleInput())
            return true;
        return base.HandleInput();
    }
}
