using ProtoBuf;

namespace SolnoVia {
    /// <summary>
    /// Each Value is the wire number. Renaming a member is harmless, but changing a Value breaks
    /// peers that still send the old number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TBlackJackState")]
    public enum TBlackJackState
    {
            
      /// <summary>
      /// Zero is the default, so a state that was never set reads as E_bjs_invaild.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name = @"e_bjs_invaild", Value = 0)]
      E_bjs_invaild = 0,
            
      [global::ProtoBuf.ProtoEnum(Name = @"e_bjs_readyWork", Value = 1)]
      E_bjs_readyWork = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = @"e_bjs_beforeStart", Value = 2)]
      E_bjs_beforeStart = 2,
            
      [global::ProtoBuf.ProtoEnum(Name = @"e_bjs_shuffling", Value = 3)]
      E_bjs_shuffling = 3,
            
      [global::ProtoBuf.ProtoEnum(Name = @"e_bjs_call", Value = 4)]
      E_bjs_call = 4,
            
      [global::ProtoBuf.ProtoEnum(Name = @"e_bjs_sendCard", Value = 5)]
      E_bjs_sendCard = 5,
            
      [global::ProtoBuf.ProtoEnum(Name = @"e_bjs_turn", Value = 6)]
      E_bjs_turn = 6,
            
      [global::ProtoBuf.ProtoEnum(Name = @"e_bjs_resultAccount", Value = 7)]
      E_bjs_resultAccount = 7
    }
        
    /// <summary>
    /// No member has value 0, so an unset field of this type reads as 0, which matches none of
    /// these names.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TCardsType")]
    public enum TCardsType
    {
            
      [global::ProtoBuf.ProtoEnum(Name = @"e_catype_normal", Value = 1)]
      E_catype_normal = 1,
            
      [global::ProtoBuf.ProtoEnum(Name = @"e_catype_flush", Value = 2)]
      E_catype_flush = 2,
            
      [global::ProtoBuf.ProtoEnum(Name = @"e_catype_five", Value = 3)]
      E_catype_five = 3,
            
      [global::ProtoBuf.ProtoEnum(Name = @"e_catype_bust", Value = 4)]
      E_catype_bust = 4
    }
}
