using Xunit;

public class S1ProtoTests
{
    [Fact]
    public void BuyBulletReq_PackThenUnPack_KeepsFields()
    {
        S1BattleProto2022ClientBuyBulletReq sent = new S1BattleProto2022ClientBuyBulletReq();
        sent.type = 2;
        sent.count = 50;
        ByteBuffer writer = new ByteBuffer();
        sent.Pack(writer);
        byte[] body = writer.ToBytes();

        S1ProtoHeader header = new S1ProtoHeader();
        header.dataLen = (uint)body.Length;
        S1BattleProto2022ClientBuyBulletReq received = new S1BattleProto2022ClientBuyBulletReq();
        received.UnPack(header, new ByteBuffer(body));

        Assert.Equal(sent.GetSize(), body.Length);
        Assert.Equal(sent.type, received.type);
        Assert.Equal(sent.count, received.count);
    }

    [Fact]
    public void BuyBulletReq_BodyOneByteShort_LeavesCountZero()
    {
        S1ProtoHeader header = new S1ProtoHeader();
        header.dataLen = 1;
        S1BattleProto2022ClientBuyBulletReq received = new S1BattleProto2022ClientBuyBulletReq();
        received.UnPack(header, new ByteBuffer(new byte[] { 2 }));

        Assert.Equal(2, received.type);
        Assert.Equal(0, received.count);
    }
}
