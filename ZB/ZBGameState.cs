/*
 * Base for the game's states: it holds the owning game and provides empty hooks, with HandleInput
 * returning false to report that input was not consumed.
 */
using UnityEngine;

public class ZBGameState : ZBState {
    protected ZBGame _OwnerGame         = null;

    public ZBGameState() {
    }

    public ZBGameState(ZBGame ownerGame) {
        _OwnerGame = ownerGame;
    }

    public virtual bool HandleInput() {
        return false;
    }
    
    public virtual void OnEndGame() {
        
    }
    
    public virtual void OnNetProcessing() {
    }
    
    public virtual void OnNetProcessDone() {
    }
}
