/*
 * Checks that every concrete message type derived from S1ProtoBase survives a pack and unpack
 * unchanged. MessageNames finds the types by reflection, and the theory looks each one up again by
 * name. Filled gives a fresh instance nonzero values, the instance is packed into a ByteBuffer,
 * and the bytes are unpacked into a second fresh instance under a header carrying their length.
 * The two are compared by size and by their JSON form. A separate fact feeds two guarded requests
 * a one-byte body.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Xunit;

/// <summary>
/// The wire messages: each packs and unpacks to the same values in GetSize bytes, and the
/// length-guarded requests stop at a short body.
/// </summary>
public class S1ProtoTests
{
    /// <summary>
    /// Shared by every Filled call, nested ones too, so values keep cycling 1 to 9 across a whole
    /// message and two neighbours never match; xUnit builds a new class instance per test case, so
    /// each case starts at 0.
    /// </summary>
    private int m_next;

    public static IEnumerable<object[]> MessageNames()
    {
        foreach (Type type in typeof(S1ProtoBase).Assembly.GetTypes())
        {
            // IsSubclassOf leaves out S1ProtoBase itself, and abstract types are skipped because
            // Activator cannot create them.
            if (type.IsSubclassOf(typeof(S1ProtoBase)) && !type.IsAbstract)
            {
                yield return new object[] { type.Name };
            }
        }
    }

    /// <summary>
    /// A message of type whose numbers that default to 0 get small values, each unlike the one
    /// before it; a count the message sets by default stays. A list, array or string after a
    /// number holds as many items as that number says.
    /// </summary>
    private object Filled(Type type)
    {
        object message = Activator.CreateInstance(type);
        // Holds the value of the latest primitive field, which sizes the string, array or list
        // that follows it; if no number comes first, the size is 0.
        int count = 0;
        foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type fieldType = field.FieldType;
            if (fieldType.IsPrimitive)
            {
                if (Convert.ToDouble(field.GetValue(message)) == 0)
                {
                    field.SetValue(message, Convert.ChangeType(m_next++ % 9 + 1, fieldType));
                }
                // Read back after the fill, so with m_next at 4 the field becomes 5 and a string
                // after it gets 5 's' characters.
                count = Convert.ToInt32(field.GetValue(message));
            }
            else if (fieldType == typeof(string))
            {
                // Capped at 100 characters, so a large count set by the message's constructor does
                // not produce a huge string.
                field.SetValue(message, new string('s', Math.Min(count, 100)));
            }
            else if (fieldType == typeof(byte[]))
            {
                byte[] bytes = new byte[count];
                for (int i = 0; i < count; i++)
                {
                    bytes[i] = (byte)(m_next++ % 9 + 1);
                }
                field.SetValue(message, bytes);
            }
            else if (field.GetValue(message) is IList list)
            {
                // Only lists the constructor already created are filled, because a null field does
                // not match IList; the item type comes from the list's generic argument.
                Type itemType = fieldType.GetGenericArguments()[0];
                for (int i = 0; i < count; i++)
                {
                    // A nested message is filled by the same rules, with its own count, and it
                    // draws on the same m_next.
                    list.Add(itemType.IsSubclassOf(typeof(S1ProtoBase))
                        ? Filled(itemType)
                        : Convert.ChangeType(m_next++ % 9 + 1, itemType));
                }
            }
        }
        return message;
    }

    [Theory]
    [MemberData(nameof(MessageNames))]
    public void Message_PackThenUnPack_KeepsEveryValueInGetSizeBytes(string name)
    {
        Type type = typeof(S1ProtoBase).Assembly.GetType(name);
        S1ProtoBase sent = (S1ProtoBase)Filled(type);
        ByteBuffer writer = new ByteBuffer();
        sent.Pack(writer);
        byte[] body = writer.ToBytes();

        S1ProtoHeader header = new S1ProtoHeader();
        // Guarded messages read dataLen to decide how much of the body to read, so it must equal
        // the packed length.
        header.dataLen = (uint)body.Length;
        S1ProtoBase received = ((S1ProtoBase)Activator.CreateInstance(type)).UnPack(header, new ByteBuffer(body));

        // The size must match the packed length exactly, so a message whose GetSize under-counts
        // or over-counts fails even if its values survive.
        Assert.Equal(sent.GetSize(), body.Length);
        // Comparing the JSON of both messages checks every public value, nested lists included,
        // without an equality method for each type.
        Assert.Equal(JsonConvert.SerializeObject(sent), JsonConvert.SerializeObject(received));
    }

    [Fact]
    public void GuardedRequests_BodyOneByteShort_LeaveLastFieldZero()
    {
        S1ProtoHeader header = new S1ProtoHeader();
        // A one-byte body is enough for the first field only, so the second field of each request
        // must stay at its default of zero.
        header.dataLen = 1;
        S1BattleProto2022ClientBuyBulletReq bullets = new S1BattleProto2022ClientBuyBulletReq();
        bullets.UnPack(header, new ByteBuffer(new byte[] { 2 }));
        S1BattleProto2022ClientAirplaneCtrlReq airplane = new S1BattleProto2022ClientAirplaneCtrlReq();
        airplane.UnPack(header, new ByteBuffer(new byte[] { 6 }));

        Assert.Equal(2, bullets.type);
        Assert.Equal(0, bullets.count);
        Assert.Equal(6, airplane.robotid);
        Assert.Equal(0, airplane.controlCode);
    }
}
