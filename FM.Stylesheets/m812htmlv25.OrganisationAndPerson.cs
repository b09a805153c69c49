/*
 * Renders organisation, person, healthcare-professional and address elements of an XML document as
 * HTML div markup, writing every node through the runtime's shared XmlQueryOutput. Each method
 * takes the runtime m and a context navigator n. It mostly scans n's direct child elements by
 * local name only, without comparing namespaces, and writes either the first matching child's text
 * or an attribute looked up by entries of the runtime's atomized-name table. Repeated structures
 * such as addresses, telecom entries and nested organisations are passed on to other methods of
 * the partial class (ate, atf, atg, ata, bdl, atb, ath, ati, atj). Because all output appends to
 * m.Output at its current position, the order of these calls fixes the order of the HTML, and
 * every method closes each element it opens before returning.
 */
using System;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

static public partial class m812htmlv25 {
    /// <summary>
    /// Writes an organisation's name, then its own addresses and telecom entries unless a child
    /// Organisation already holds such data, and finally passes each child Organisation to ata. The
    /// name's layout depends on whether n's parent element is itself named Organisation.
    /// </summary>
    private static void aup(XmlQueryRuntime m, XPathNavigator n)
    {
      ElementContentIterator ids = new ElementContentIterator();
      DescendantIterator idContent = new DescendantIterator();
      ElementContentIterator alternateIds = new ElementContentIterator();
      StringConcat parentName = new StringConcat();
      XPathNavigator parent = null;
      NodeKindContentIterator organisationName = new NodeKindContentIterator();
      NodeKindContentIterator organisationNameInParent = new NodeKindContentIterator();
      NodeKindContentIterator organisationsForAddress = new NodeKindContentIterator();
      DescendantIterator organisationAddressSearch = new DescendantIterator();
      NodeKindContentIterator addresses = new NodeKindContentIterator();
      NodeKindContentIterator organisationsForTeleAddress = new NodeKindContentIterator();
      DescendantIterator organisationTeleAddressSearch = new DescendantIterator();
      NodeKindContentIterator teleComs = new NodeKindContentIterator();
      NodeKindContentIterator teleAddresses = new NodeKindContentIterator();
      NodeKindContentIterator organisations = new NodeKindContentIterator();
      // The single writer shared with the other methods; everything below appends at the position
      // the caller left it in.
      XmlQueryOutput w = m.Output;
      bool hasIdContent = false;
      // Looks for any child named by atomized entries 31 and 4 that has a descendant, itself
      // excluded, passing name filter 12; the first hit ends the search.
      ids.Create(n, m.GetAtomizedName(31), m.GetAtomizedName(4));
      for ( ; ids.MoveNext(); ) {
        idContent.Create(ids.Current, m.GetNameFilter(12), false);
        if (idContent.MoveNext()) {
          hasIdContent = true;
          break;
        }
      }
      // Only when no such descendant was found is each child named by atomized entries 33 and 4
      // passed to bdl, in document order.
      if (!hasIdContent) {
        alternateIds.Create(n, m.GetAtomizedName(33), m.GetAtomizedName(4));
        for ( ; alternateIds.MoveNext(); ) {
          bdl(m, alternateIds.Current);
        }
      }
      parentName.Clear();
      // SyncToNavigator repositions the reusable navigator on n, cloning it on first use, so
      // moving it to the parent leaves n untouched.
      parent = XmlQueryRuntime.SyncToNavigator(parent, n);
      if (parent.MoveToParent()) {
        parentName.Concat(parent.LocalName);
      }
      // A node without a parent leaves the concatenation empty and so takes this branch, the same
      // as any parent whose local name is not exactly Organisation (ordinal comparison).
      if (!string.Equals(parentName.GetResult(), "Organisation")) {
        w.WriteStartElementLocalName("div");
        w.StartElementContentUnchecked();
        // Only the first child element whose local name is OrganisationName counts, and its Value
        // is its whole text content; with none, an empty div is still written.
        organisationName.Create(n, XPathNodeType.Element);
        string NOrganisationName = "";
        for ( ; organisationName.MoveNext(); )
        {
          if (!string.Equals(organisationName.Current.LocalName, "OrganisationName")) {
            continue;
          }
          NOrganisationName = organisationName.Current.Value;
          break;
        }
        w.WriteStringUnchecked(NOrganisationName);
        w.WriteEndElement();
      }
      else {
        // Nested organisation: the outer div holds a NoPrint div with a dash padded by
        // non-breaking spaces, then the name, then a non-breaking space and layout whitespace.
        w.WriteStartElementLocalName("div");
        w.StartElementContentUnchecked();
        w.WriteStartElementUnchecked("div");
        w.WriteStartAttributeUnchecked("class");
        w.WriteStringUnchecked("NoPrint");
        w.WriteEndAttributeUnchecked();
        w.StartElementContentUnchecked();
        w.WriteStringUnchecked("\u00a0-\u00a0");
        w.WriteEndElementUnchecked("div");
        organisationNameInParent.Create(n, XPathNodeType.Element);
        string NOrganisationName = "";
        for ( ; organisationNameInParent.MoveNext(); )
        {
          if (!string.Equals(organisationNameInParent.Current.LocalName, "OrganisationName")) {
            continue;
          }
          NOrganisationName = organisationNameInParent.Current.Value;
          break;
        }
        w.WriteStringUnchecked(NOrganisationName);
        w.WriteStringUnchecked("\u00a0\n        ");
        w.WriteEndElement();
      }
      // Checks whether any child Organisation has an Address element anywhere below it, the
      // Organisation itself excluded; the outer loop condition stops at the first such
      // Organisation.
      bool hasOrganisationAddress = false;
      organisationsForAddress.Create(n, XPathNodeType.Element);
      for ( ; !hasOrganisationAddress && organisationsForAddress.MoveNext(); ) {
        if (!string.Equals(organisationsForAddress.Current.LocalName, "Organisation")) {
          continue;
        }
        organisationAddressSearch.Create(organisationsForAddress.Current, m.GetTypeFilter(XPathNodeType.Element), false);
        for ( ; organisationAddressSearch.MoveNext(); ) {
          if (string.Equals(organisationAddressSearch.Current.LocalName, "Address")) {
            hasOrganisationAddress = true;
            break;
          }
        }
      }
      // n's own Address children are skipped whenever some child Organisation contains an Address;
      // otherwise each direct Address child goes to ate in document order.
      if (!hasOrganisationAddress) {
        addresses.Create(n, XPathNodeType.Element);
        for ( ; addresses.MoveNext(); ) {
          if (string.Equals(addresses.Current.LocalName, "Address")) {
            ate(m, addresses.Current);
          }
        }
      }
      // Same test as for addresses, but looking for TeleAddress elements below the child
      // Organisations.
      bool hasOrganisationTeleAddress = false;
      organisationsForTeleAddress.Create(n, XPathNodeType.Element);
      for ( ; !hasOrganisationTeleAddress && organisationsForTeleAddress.MoveNext(); ) {
        if (!string.Equals(organisationsForTeleAddress.Current.LocalName, "Organisation")) {
          continue;
        }
        organisationTeleAddressSearch.Create(organisationsForTeleAddress.Current, m.GetTypeFilter(XPathNodeType.Element), false);
        for ( ; organisationTeleAddressSearch.MoveNext(); ) {
          if (string.Equals(organisationTeleAddressSearch.Current.LocalName, "TeleAddress")) {
            hasOrganisationTeleAddress = true;
            break;
          }
        }
      }
      // Own telecom data lies two levels down: each TeleAddress inside each direct TeleCom child
      // goes to atg. With two TeleCom children holding one and two TeleAddress elements, atg is
      // called three times.
      if (!hasOrganisationTeleAddress) {
        teleComs.Create(n, XPathNodeType.Element);
        for ( ; teleComs.MoveNext(); ) {
          if (!string.Equals(teleComs.Current.LocalName, "TeleCom")) {
            continue;
          }
          teleAddresses.Create(teleComs.Current, XPathNodeType.Element);
          for ( ; teleAddresses.MoveNext(); ) {
            if (string.Equals(teleAddresses.Current.LocalName, "TeleAddress")) {
              atg(m, teleAddresses.Current);
            }
          }
        }
      }
      // Child Organisation elements are handed to ata last, so whatever it writes follows
      // everything this organisation wrote.
      organisations.Create(n, XPathNodeType.Element);
      for ( ; organisations.MoveNext(); ) {
        if (string.Equals(organisations.Current.LocalName, "Organisation")) {
          ata(m, organisations.Current);
        }
      }
    }
    /// <summary>
    /// Writes a person as one div holding the given, middle and family names and then each Ident
    /// not excluded by its TypeId. After the div closes, it passes certain children to bdl and each
    /// TeleCom child to atf.
    /// </summary>
    private static void auq(XmlQueryRuntime m, XPathNavigator n)
    {
      NodeKindContentIterator d_0_givenName = new NodeKindContentIterator();
      NodeKindContentIterator d_1_givenName = new NodeKindContentIterator();
      NodeKindContentIterator d_2_middleName = new NodeKindContentIterator();
      NodeKindContentIterator d_3_middleName = new NodeKindContentIterator();
      NodeKindContentIterator d_4_familyName = new NodeKindContentIterator();
      NodeKindContentIterator d_5_familyName = new NodeKindContentIterator();
      NodeKindContentIterator d_6_Ident = new NodeKindContentIterator();
      NodeKindContentIterator d_7_typeIdIdent = new NodeKindContentIterator();
      XPathNavigator excludedTypeId = null;
      NodeKindContentIterator d_8_typeIdIdent = new NodeKindContentIterator();
      XPathNavigator typeIdAttribute = null;
      NodeKindContentIterator d_9_id = new NodeKindContentIterator();
      NodeKindContentIterator d_10_id = new NodeKindContentIterator();
      ElementContentIterator d_11_id = new ElementContentIterator();
      NodeKindContentIterator d_12_teleCom = new NodeKindContentIterator();
      XmlQueryOutput w = m.Output;
      w.WriteStartElementLocalName("div");
      // Each name part is tested for existence first, so an absent part writes nothing, while a
      // present but empty one still writes its trailing non-breaking space.
      bool hasGivenName = false;
      d_0_givenName.Create(n, XPathNodeType.Element);
      for ( ; d_0_givenName.MoveNext(); ) {
        if (string.Equals(d_0_givenName.Current.LocalName, "GivenName")) {
          hasGivenName = true;
          break;
        }
      }
      if (hasGivenName) {
        // The div's content is started explicitly only when a GivenName exists; the later name
        // parts use the checked WriteString rather than the unchecked form, which matters if these
        // parts are reordered.
        w.StartElementContentUnchecked();
        d_1_givenName.Create(n, XPathNodeType.Element);
        // As with every value read in these methods, only the first matching child is used and the
        // default is the empty string.
        string betnavnPerson = "";
        for ( ; d_1_givenName.MoveNext(); )
        {
          if (!string.Equals(d_1_givenName.Current.LocalName, "GivenName")) {
            continue;
          }
          betnavnPerson = d_1_givenName.Current.Value;
          break;
        }
        w.WriteStringUnchecked(betnavnPerson);
        w.WriteStringUnchecked("\u00a0\n      ");
      }
      bool hasMiddleName = false;
      d_2_middleName.Create(n, XPathNodeType.Element);
      for ( ; d_2_middleName.MoveNext(); ) {
        if (string.Equals(d_2_middleName.Current.LocalName, "MiddleName")) {
          hasMiddleName = true;
          break;
        }
      }
      if (hasMiddleName) {
        d_3_middleName.Create(n, XPathNodeType.Element);
        string mNavn = "";
        for ( ; d_3_middleName.MoveNext(); )
        {
          if (!string.Equals(d_3_middleName.Current.LocalName, "MiddleName")) {
            continue;
          }
          mNavn = d_3_middleName.Current.Value;
          break;
        }
        w.WriteString(mNavn);
        w.WriteStringUnchecked("\u00a0\n      ");
      }
      bool hasFamilyName = false;
      d_4_familyName.Create(n, XPathNodeType.Element);
      for ( ; d_4_familyName.MoveNext(); ) {
        if (string.Equals(d_4_familyName.Current.LocalName, "FamilyName")) {
          hasFamilyName = true;
          break;
        }
      }
      if (hasFamilyName) {
        d_5_familyName.Create(n, XPathNodeType.Element);
        string etterNavn = "";
        for ( ; d_5_familyName.MoveNext(); )
        {
          if (!string.Equals(d_5_familyName.Current.LocalName, "FamilyName")) {
            continue;
          }
          etterNavn = d_5_familyName.Current.Value;
          break;
        }
        w.WriteString(etterNavn);
        w.WriteStringUnchecked("\u00a0\n      ");
      }
      d_6_Ident.Create(n, XPathNodeType.Element);
      for ( ; d_6_Ident.MoveNext(); ) {
        if (!string.Equals(d_6_Ident.Current.LocalName, "Ident")) {
          continue;
        }
        // An Ident is skipped entirely when any of its TypeId children carries the attribute named
        // by atomized entries 34 and 1 with the exact value XXX; a TypeId without that attribute
        // does not exclude it.
        bool isExcluded = false;
        d_7_typeIdIdent.Create(d_6_Ident.Current, XPathNodeType.Element);
        for ( ; d_7_typeIdIdent.MoveNext(); ) {
          if (!string.Equals(d_7_typeIdIdent.Current.LocalName, "TypeId")) {
            continue;
          }
          // Syncing a separate navigator onto the TypeId lets MoveToAttribute run without moving
          // the iterator's Current node.
          excludedTypeId = XmlQueryRuntime.SyncToNavigator(excludedTypeId, d_7_typeIdIdent.Current);
          if (excludedTypeId.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1)) && string.Equals(excludedTypeId.Value, "XXX")) {
            isExcluded = true;
            break;
          }
        }
        if (isExcluded) {
          continue;
        }
        // The bold label is the attribute value of the first TypeId that has it, followed by a
        // colon; with no such TypeId the label is just the colon.
        w.WriteStartElementLocalName("b");
        w.StartElementContentUnchecked();
        d_8_typeIdIdent.Create(d_6_Ident.Current, XPathNodeType.Element);
        string typeIdTekst = "";
        for ( ; d_8_typeIdIdent.MoveNext(); )
        {
          if (!string.Equals(d_8_typeIdIdent.Current.LocalName, "TypeId")) {
            continue;
          }
          typeIdAttribute = XmlQueryRuntime.SyncToNavigator(typeIdAttribute, d_8_typeIdIdent.Current);
          if (typeIdAttribute.MoveToAttribute(m.GetAtomizedName(34), m.GetAtomizedName(1))) {
            typeIdTekst = typeIdAttribute.Value;
            break;
          }
        }
        w.WriteStringUnchecked(typeIdTekst);
        w.WriteStringUnchecked(":\u00a0\n          ");
        w.WriteEndElement();
        // The first Id child's text is split at the sixth character by XPath substring, which
        // counts from 1. For Id ABCDEFGHIJ the output is ABCDEF, a non-breaking space, then GHIJ.
        d_9_id.Create(d_6_Ident.Current, XPathNodeType.Element);
        string idStart = "";
        for ( ; d_9_id.MoveNext(); )
        {
          if (!string.Equals(d_9_id.Current.LocalName, "Id")) {
            continue;
          }
          idStart = d_9_id.Current.Value;
          break;
        }
        w.WriteStringUnchecked(XsltFunctions.Substring(idStart, 1.0, 6.0));
        w.WriteStringUnchecked("\u00a0\n          ");
        d_10_id.Create(d_6_Ident.Current, XPathNodeType.Element);
        string idRest = "";
        for ( ; d_10_id.MoveNext(); )
        {
          if (!string.Equals(d_10_id.Current.LocalName, "Id")) {
            continue;
          }
          idRest = d_10_id.Current.Value;
          break;
        }
        // Starting at position 7 with no length takes everything from the seventh character on; an
        // Id of six characters or fewer leaves this part empty, and a missing Id makes both parts
        // empty.
        w.WriteStringUnchecked(XsltFunctions.Substring(idRest, 7.0));
        w.WriteStringUnchecked("\u00a0\n        ");
      }
      // The div closes here, so the output of bdl and atf below lands after the person's div
      // rather than inside it.
      w.WriteEndElement();
      // Each child element named by atomized entries 35 and 4 goes to bdl in document order.
      d_11_id.Create(n, m.GetAtomizedName(35), m.GetAtomizedName(4));
      for ( ; d_11_id.MoveNext(); ) {
        bdl(m, d_11_id.Current);
      }
      d_12_teleCom.Create(n, XPathNodeType.Element);
      for ( ; d_12_teleCom.MoveNext(); ) {
        if (string.Equals(d_12_teleCom.Current.LocalName, "TeleCom")) {
          atf(m, d_12_teleCom.Current);
        }
      }
    }
    /// <summary>
    /// Passes n unchanged to atb and writes nothing itself.
    /// </summary>
    private static void aur(XmlQueryRuntime m, XPathNavigator n)
    {
      XmlQueryOutput w = m.Output;
      atb(m, n);
    }
    /// <summary>
    /// Writes a healthcare role line as one div: the professional type, the separator og when both
    /// a type and a RoleToPatient exist, the role, then the given, middle and family names. After
    /// the div closes, each TeleCom child is passed to atf.
    /// </summary>
    private static void aus(XmlQueryRuntime m, XPathNavigator n)
    {
      NodeKindContentIterator d_0_typeHealthcareProfessional = new NodeKindContentIterator();
      NodeKindContentIterator d_1_typeHealthcareProfessional = new NodeKindContentIterator();
      XPathNavigator d_2_typeHealthcareProfessionalCode = null;
      NodeKindContentIterator d_3_typeHealthcareProfessional = new NodeKindContentIterator();
      NodeKindContentIterator d_4_typeHealthcareProfessional = new NodeKindContentIterator();
      XPathNavigator d_5_typeHealthcareProfessionalCode = null;
      NodeKindContentIterator d_6_typeHealthcareProfessional = new NodeKindContentIterator();
      NodeKindContentIterator d_7_roleToPatient = new NodeKindContentIterator();
      NodeKindContentIterator d_8_roleToPatient = new NodeKindContentIterator();
      NodeKindContentIterator d_9_roleToPatient = new NodeKindContentIterator();
      XPathNavigator d_10_roleCode = null;
      NodeKindContentIterator d_11_roleToPatient = new NodeKindContentIterator();
      NodeKindContentIterator d_12_roleToPatient = new NodeKindContentIterator();
      XPathNavigator d_13_roleCode = null;
      NodeKindContentIterator d_14_givenName = new NodeKindContentIterator();
      NodeKindContentIterator d_15_givenName = new NodeKindContentIterator();
      NodeKindContentIterator d_16_middleName = new NodeKindContentIterator();
      NodeKindContentIterator d_17_middleName = new NodeKindContentIterator();
      NodeKindContentIterator d_18_familyName = new NodeKindContentIterator();
      NodeKindContentIterator d_19_familyName = new NodeKindContentIterator();
      NodeKindContentIterator d_20_teleCom = new NodeKindContentIterator();
      XmlQueryOutput w = m.Output;
      w.WriteStartElementLocalName("div");
      bool hasTypeHealthcareProfessional = false;
      d_0_typeHealthcareProfessional.Create(n, XPathNodeType.Element);
      for ( ; d_0_typeHealthcareProfessional.MoveNext(); ) {
        if (string.Equals(d_0_typeHealthcareProfessional.Current.LocalName, "TypeHealthcareProfessional")) {
          hasTypeHealthcareProfessional = true;
          break;
        }
      }
      // When any TypeHealthcareProfessional child has the attribute named by atomized entries 36
      // and 1, the first such value is written as text. Otherwise every TypeHealthcareProfessional
      // child goes to atj. Either way a non-breaking space follows.
      if (hasTypeHealthcareProfessional) {
        bool hasTypeCode = false;
        d_1_typeHealthcareProfessional.Create(n, XPathNodeType.Element);
        for ( ; d_1_typeHealthcareProfessional.MoveNext(); ) {
          if (!string.Equals(d_1_typeHealthcareProfessional.Current.LocalName, "TypeHealthcareProfessional")) {
            continue;
          }
          d_2_typeHealthcareProfessionalCode = XmlQueryRuntime.SyncToNavigator(d_2_typeHealthcareProfessionalCode, d_1_typeHealthcareProfessional.Current);
          // Only presence is tested here; a second scan below reads the value from the same first
          // element that carries the attribute.
          if (d_2_typeHealthcareProfessionalCode.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
            hasTypeCode = true;
            break;
          }
        }
        if (hasTypeCode) {
          w.StartElementContentUnchecked();
          d_4_typeHealthcareProfessional.Create(n, XPathNodeType.Element);
          string typeCode = "";
          for ( ; d_4_typeHealthcareProfessional.MoveNext(); ) {
            if (!string.Equals(d_4_typeHealthcareProfessional.Current.LocalName, "TypeHealthcareProfessional")) {
              continue;
            }
            d_5_typeHealthcareProfessionalCode = XmlQueryRuntime.SyncToNavigator(d_5_typeHealthcareProfessionalCode, d_4_typeHealthcareProfessional.Current);
            if (d_5_typeHealthcareProfessionalCode.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
              typeCode = d_5_typeHealthcareProfessionalCode.Value;
              break;
            }
          }
          w.WriteStringUnchecked(typeCode);
        }
        else {
          d_3_typeHealthcareProfessional.Create(n, XPathNodeType.Element);
          for ( ; d_3_typeHealthcareProfessional.MoveNext(); ) {
            if (string.Equals(d_3_typeHealthcareProfessional.Current.LocalName, "TypeHealthcareProfessional")) {
              atj(m, d_3_typeHealthcareProfessional.Current);
            }
          }
        }
        w.WriteString("\u00a0\n      ");
      }
      // Both inner and outer loops break after their first pass, so the separator is written at
      // most once, and only when n has at least one TypeHealthcareProfessional and at least one
      // RoleToPatient child. The inner scan runs over n's children, not over the type element's.
      d_6_typeHealthcareProfessional.Create(n, XPathNodeType.Element);
      for ( ; d_6_typeHealthcareProfessional.MoveNext(); ) {
        if (!string.Equals(d_6_typeHealthcareProfessional.Current.LocalName, "TypeHealthcareProfessional")) {
          continue;
        }
        d_7_roleToPatient.Create(n, XPathNodeType.Element);
        for ( ; d_7_roleToPatient.MoveNext(); ) {
          if (!string.Equals(d_7_roleToPatient.Current.LocalName, "RoleToPatient")) {
            continue;
          }
          w.WriteString("\n        og\u00a0\n      ");
          break;
        }
        break;
      }
      bool hasRoleToPatient = false;
      d_8_roleToPatient.Create(n, XPathNodeType.Element);
      for ( ; d_8_roleToPatient.MoveNext(); ) {
        if (string.Equals(d_8_roleToPatient.Current.LocalName, "RoleToPatient")) {
          hasRoleToPatient = true;
          break;
        }
      }
      // The role follows the same pattern as the type: the first attribute value from entries 36
      // and 1 if any RoleToPatient has it, else ati on every RoleToPatient child, then a
      // non-breaking space. With type value T and role value R, the div begins T, a non-breaking
      // space, og, another, then R.
      if (hasRoleToPatient) {
        bool hasRoleCode = false;
        d_9_roleToPatient.Create(n, XPathNodeType.Element);
        for ( ; d_9_roleToPatient.MoveNext(); ) {
          if (!string.Equals(d_9_roleToPatient.Current.LocalName, "RoleToPatient")) {
            continue;
          }
          d_10_roleCode = XmlQueryRuntime.SyncToNavigator(d_10_roleCode, d_9_roleToPatient.Current);
          if (d_10_roleCode.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
            hasRoleCode = true;
            break;
          }
        }
        if (hasRoleCode) {
          d_12_roleToPatient.Create(n, XPathNodeType.Element);
          string roleCode = "";
          for ( ; d_12_roleToPatient.MoveNext(); ) {
            if (!string.Equals(d_12_roleToPatient.Current.LocalName, "RoleToPatient")) {
              continue;
            }
            d_13_roleCode = XmlQueryRuntime.SyncToNavigator(d_13_roleCode, d_12_roleToPatient.Current);
            if (d_13_roleCode.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
              roleCode = d_13_roleCode.Value;
              break;
            }
          }
          w.WriteString(roleCode);
        }
        else {
          d_11_roleToPatient.Create(n, XPathNodeType.Element);
          for ( ; d_11_roleToPatient.MoveNext(); ) {
            if (string.Equals(d_11_roleToPatient.Current.LocalName, "RoleToPatient")) {
              ati(m, d_11_roleToPatient.Current);
            }
          }
        }
        w.WriteString("\u00a0\n      ");
      }
      // The name parts repeat the person layout: existence test, then the first value, each
      // followed by a non-breaking space only when the element exists.
      bool hasGivenName = false;
      d_14_givenName.Create(n, XPathNodeType.Element);
      for ( ; d_14_givenName.MoveNext(); ) {
        if (string.Equals(d_14_givenName.Current.LocalName, "GivenName")) {
          hasGivenName = true;
          break;
        }
      }
      if (hasGivenName) {
        d_15_givenName.Create(n, XPathNodeType.Element);
        string betnavnRolle = "";
        for ( ; d_15_givenName.MoveNext(); )
        {
          if (!string.Equals(d_15_givenName.Current.LocalName, "GivenName")) {
            continue;
          }
          betnavnRolle = d_15_givenName.Current.Value;
          break;
        }
        w.WriteString(betnavnRolle);
        w.WriteStringUnchecked("\u00a0\n      ");
      }
      bool hasMiddleName = false;
      d_16_middleName.Create(n, XPathNodeType.Element);
      for ( ; d_16_middleName.MoveNext(); ) {
        if (string.Equals(d_16_middleName.Current.LocalName, "MiddleName")) {
          hasMiddleName = true;
          break;
        }
      }
      if (hasMiddleName) {
        d_17_middleName.Create(n, XPathNodeType.Element);
        string mNavn = "";
        for ( ; d_17_middleName.MoveNext(); )
        {
          if (!string.Equals(d_17_middleName.Current.LocalName, "MiddleName")) {
            continue;
          }
          mNavn = d_17_middleName.Current.Value;
          break;
        }
        w.WriteString(mNavn);
        w.WriteStringUnchecked("\u00a0\n      ");
      }
      bool hasFamilyName = false;
      d_18_familyName.Create(n, XPathNodeType.Element);
      for ( ; d_18_familyName.MoveNext(); ) {
        if (string.Equals(d_18_familyName.Current.LocalName, "FamilyName")) {
          hasFamilyName = true;
          break;
        }
      }
      if (hasFamilyName) {
        d_19_familyName.Create(n, XPathNodeType.Element);
        string etterNavn = "";
        for ( ; d_19_familyName.MoveNext(); )
        {
          if (!string.Equals(d_19_familyName.Current.LocalName, "FamilyName")) {
            continue;
          }
          etterNavn = d_19_familyName.Current.Value;
          break;
        }
        w.WriteString(etterNavn);
        w.WriteStringUnchecked("\u00a0\n      ");
      }
      // Closing the div before the TeleCom loop places atf's output after it, as in the person
      // layout.
      w.WriteEndElement();
      d_20_teleCom.Create(n, XPathNodeType.Element);
      for ( ; d_20_teleCom.MoveNext(); ) {
        if (string.Equals(d_20_teleCom.Current.LocalName, "TeleCom")) {
          atf(m, d_20_teleCom.Current);
        }
      }
    }
    /// <summary>
    /// Writes one address as a NoPrint div holding a bold type label. Separate divs follow for the
    /// street, the postal code with city, the county code and the country code, with NoPrint comma
    /// separators before the later parts.
    /// </summary>
    private static void aut(XmlQueryRuntime m, XPathNavigator n)
    {
      NodeKindContentIterator d_0_typeAddr = new NodeKindContentIterator();
      NodeKindContentIterator d_1_typeAddr = new NodeKindContentIterator();
      XPathNavigator d_2_typeCode = null;
      NodeKindContentIterator d_3_typeAddr = new NodeKindContentIterator();
      NodeKindContentIterator d_4_typeAddr = new NodeKindContentIterator();
      XPathNavigator d_5_typeCode = null;
      NodeKindContentIterator d_6_streetadress = new NodeKindContentIterator();
      NodeKindContentIterator d_7_streetadress = new NodeKindContentIterator();
      NodeKindContentIterator d_8_postalCode = new NodeKindContentIterator();
      NodeKindContentIterator d_9_city = new NodeKindContentIterator();
      NodeKindContentIterator d_10_streetadress = new NodeKindContentIterator();
      NodeKindContentIterator d_11_postalCode = new NodeKindContentIterator();
      NodeKindContentIterator d_12_city = new NodeKindContentIterator();
      NodeKindContentIterator d_13_countyOrCountry = new NodeKindContentIterator();
      NodeKindContentIterator d_14_county = new NodeKindContentIterator();
      NodeKindContentIterator d_15_county = new NodeKindContentIterator();
      XPathNavigator d_16_countyCode = null;
      NodeKindContentIterator d_17_country = new NodeKindContentIterator();
      NodeKindContentIterator d_18_country = new NodeKindContentIterator();
      NodeKindContentIterator d_19_country = new NodeKindContentIterator();
      XPathNavigator d_20_countryCode = null;
      XmlQueryOutput w = m.Output;
      w.WriteStartElementLocalName("div");
      w.WriteStartAttributeUnchecked("class");
      w.WriteStringUnchecked("NoPrint");
      w.WriteEndAttributeUnchecked();
      w.StartElementContentUnchecked();
      w.WriteStringUnchecked("\n      \u00a0\n      ");
      w.WriteStartElementLocalName("b");
      // Label choice: with no Type child the text is Adresse: plus a non-breaking space. Otherwise
      // it is the attribute from entries 36 and 1 of the first Type carrying it or, if none
      // carries it, ath applied to every Type child, followed by a colon.
      bool hasType = false;
      d_0_typeAddr.Create(n, XPathNodeType.Element);
      for ( ; d_0_typeAddr.MoveNext(); ) {
        if (string.Equals(d_0_typeAddr.Current.LocalName, "Type")) {
          hasType = true;
          break;
        }
      }
      if (!hasType) {
        w.StartElementContentUnchecked();
        w.WriteStringUnchecked("Adresse:\u00a0");
      }
      else {
        bool hasTypeCode = false;
        d_1_typeAddr.Create(n, XPathNodeType.Element);
        for ( ; d_1_typeAddr.MoveNext(); ) {
          if (!string.Equals(d_1_typeAddr.Current.LocalName, "Type")) {
            continue;
          }
          d_2_typeCode = XmlQueryRuntime.SyncToNavigator(d_2_typeCode, d_1_typeAddr.Current);
          // Presence only; the value is read by the second scan below, which stops at the same
          // first Type carrying the attribute.
          if (d_2_typeCode.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
            hasTypeCode = true;
            break;
          }
        }
        if (hasTypeCode) {
          w.StartElementContentUnchecked();
          d_4_typeAddr.Create(n, XPathNodeType.Element);
          string addressType = "";
          for ( ; d_4_typeAddr.MoveNext(); ) {
            if (!string.Equals(d_4_typeAddr.Current.LocalName, "Type")) {
              continue;
            }
            d_5_typeCode = XmlQueryRuntime.SyncToNavigator(d_5_typeCode, d_4_typeAddr.Current);
            if (d_5_typeCode.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
              addressType = d_5_typeCode.Value;
              break;
            }
          }
          w.WriteStringUnchecked(addressType);
        }
        else {
          d_3_typeAddr.Create(n, XPathNodeType.Element);
          for ( ; d_3_typeAddr.MoveNext(); ) {
            if (string.Equals(d_3_typeAddr.Current.LocalName, "Type")) {
              ath(m, d_3_typeAddr.Current);
            }
          }
        }
        w.WriteString(":\u00a0\n          ");
      }
      // Closes the b element first, then the NoPrint div, so the whole label sits inside the
      // non-printing part.
      w.WriteEndElement();
      w.WriteEndElement();
      bool hasStreetAdr = false;
      d_6_streetadress.Create(n, XPathNodeType.Element);
      for ( ; d_6_streetadress.MoveNext(); ) {
        if (string.Equals(d_6_streetadress.Current.LocalName, "StreetAdr")) {
          hasStreetAdr = true;
          break;
        }
      }
      // The street line is its own div with the first StreetAdr's text, written only when
      // StreetAdr exists.
      if (hasStreetAdr) {
        w.WriteStartElementLocalName("div");
        w.StartElementContentUnchecked();
        d_7_streetadress.Create(n, XPathNodeType.Element);
        string streetadressTekst = "";
        for ( ; d_7_streetadress.MoveNext(); )
        {
          if (!string.Equals(d_7_streetadress.Current.LocalName, "StreetAdr")) {
            continue;
          }
          streetadressTekst = d_7_streetadress.Current.Value;
          break;
        }
        w.WriteStringUnchecked(streetadressTekst);
        w.WriteEndElement();
      }
      // The postal line appears when either PostalCode or City exists; City is searched only when
      // no PostalCode was found.
      bool hasPostalCodeOrCity = false;
      d_8_postalCode.Create(n, XPathNodeType.Element);
      for ( ; d_8_postalCode.MoveNext(); ) {
        if (string.Equals(d_8_postalCode.Current.LocalName, "PostalCode")) {
          hasPostalCodeOrCity = true;
          break;
        }
      }
      if (!hasPostalCodeOrCity) {
        d_9_city.Create(n, XPathNodeType.Element);
        for ( ; d_9_city.MoveNext(); ) {
          if (string.Equals(d_9_city.Current.LocalName, "City")) {
            hasPostalCodeOrCity = true;
            break;
          }
        }
      }
      if (hasPostalCodeOrCity) {
        bool hasStreetAdrBefore = false;
        d_10_streetadress.Create(n, XPathNodeType.Element);
        for ( ; d_10_streetadress.MoveNext(); ) {
          if (string.Equals(d_10_streetadress.Current.LocalName, "StreetAdr")) {
            hasStreetAdrBefore = true;
            break;
          }
        }
        // The comma before the postal line depends only on StreetAdr existing, which matches
        // whether a street div was written above.
        if (hasStreetAdrBefore) {
          w.WriteStartElementLocalName("div");
          w.WriteStartAttributeUnchecked("class");
          w.WriteStringUnchecked("NoPrint");
          w.WriteEndAttributeUnchecked();
          w.StartElementContentUnchecked();
          w.WriteStringUnchecked(",\u00a0");
          w.WriteEndElement();
        }
        w.WriteStartElementLocalName("div");
        w.StartElementContentUnchecked();
        // A missing PostalCode or City writes empty text for that part, so an address with only a
        // City still gets the non-breaking space before the city name.
        d_11_postalCode.Create(n, XPathNodeType.Element);
        string postNr = "";
        for ( ; d_11_postalCode.MoveNext(); )
        {
          if (!string.Equals(d_11_postalCode.Current.LocalName, "PostalCode")) {
            continue;
          }
          postNr = d_11_postalCode.Current.Value;
          break;
        }
        w.WriteStringUnchecked(postNr);
        w.WriteStringUnchecked("\u00a0\n        ");
        d_12_city.Create(n, XPathNodeType.Element);
        string location = "";
        for ( ; d_12_city.MoveNext(); )
        {
          if (!string.Equals(d_12_city.Current.LocalName, "City")) {
            continue;
          }
          location = d_12_city.Current.Value;
          break;
        }
        w.WriteStringUnchecked(location);
        // The postal line ends with a non-breaking space only when no County or Country follows;
        // otherwise the next comma separator supplies the spacing.
        bool hasCountyOrCountry = false;
        d_13_countyOrCountry.Create(n, XPathNodeType.Element);
        for ( ; d_13_countyOrCountry.MoveNext(); ) {
          if (string.Equals(d_13_countyOrCountry.Current.LocalName, "County") || string.Equals(d_13_countyOrCountry.Current.LocalName, "Country")) {
            hasCountyOrCountry = true;
            break;
          }
        }
        if (!hasCountyOrCountry) {
          w.WriteStringUnchecked("\u00a0");
        }
        w.WriteEndElement();
      }
      // The County and Country divs each write a NoPrint comma whenever that element exists,
      // regardless of what came before, then the first code attribute from entries 36 and 1, empty
      // if absent. Example: StreetAdr S, PostalCode P, City C, no County and Country code K give
      // S, comma, P non-breaking space C, comma, K non-breaking space.
      bool hasCounty = false;
      d_14_county.Create(n, XPathNodeType.Element);
      for ( ; d_14_county.MoveNext(); ) {
        if (string.Equals(d_14_county.Current.LocalName, "County")) {
          hasCounty = true;
          break;
        }
      }
      if (hasCounty) {
        w.WriteStartElementLocalName("div");
        w.WriteStartAttributeUnchecked("class");
        w.WriteStringUnchecked("NoPrint");
        w.WriteEndAttributeUnchecked();
        w.StartElementContentUnchecked();
        w.WriteStringUnchecked(",\u00a0");
        w.WriteEndElement();
        w.WriteStartElementLocalName("div");
        w.StartElementContentUnchecked();
        d_15_county.Create(n, XPathNodeType.Element);
        string countyCode = "";
        for ( ; d_15_county.MoveNext(); ) {
          if (!string.Equals(d_15_county.Current.LocalName, "County")) {
            continue;
          }
          d_16_countyCode = XmlQueryRuntime.SyncToNavigator(d_16_countyCode, d_15_county.Current);
          if (d_16_countyCode.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
            countyCode = d_16_countyCode.Value;
            break;
          }
        }
        w.WriteStringUnchecked(countyCode);
        bool hasCountryAfter = false;
        d_17_country.Create(n, XPathNodeType.Element);
        for ( ; d_17_country.MoveNext(); ) {
          if (string.Equals(d_17_country.Current.LocalName, "Country")) {
            hasCountryAfter = true;
            break;
          }
        }
        // The county div ends with a non-breaking space only when no Country follows.
        if (!hasCountryAfter) {
          w.WriteStringUnchecked("\u00a0");
        }
        w.WriteEndElement();
      }
      bool hasCountry = false;
      d_18_country.Create(n, XPathNodeType.Element);
      for ( ; d_18_country.MoveNext(); ) {
        if (string.Equals(d_18_country.Current.LocalName, "Country")) {
          hasCountry = true;
          break;
        }
      }
      if (hasCountry) {
        w.WriteStartElementLocalName("div");
        w.WriteStartAttributeUnchecked("class");
        w.WriteStringUnchecked("NoPrint");
        w.WriteEndAttributeUnchecked();
        w.StartElementContentUnchecked();
        w.WriteStringUnchecked(",\u00a0");
        w.WriteEndElement();
        w.WriteStartElementLocalName("div");
        w.StartElementContentUnchecked();
        d_19_country.Create(n, XPathNodeType.Element);
        string countryCode = "";
        for ( ; d_19_country.MoveNext(); )
        {
          if (!string.Equals(d_19_country.Current.LocalName, "Country")) {
            continue;
          }
          d_20_countryCode = XmlQueryRuntime.SyncToNavigator(d_20_countryCode, d_19_country.Current);
          if (d_20_countryCode.MoveToAttribute(m.GetAtomizedName(36), m.GetAtomizedName(1))) {
            countryCode = d_20_countryCode.Value;
            break;
          }
        }
        w.WriteStringUnchecked(countryCode);
        w.WriteStringUnchecked("\u00a0\n      ");
        w.WriteEndElement();
      }
    }
    /// <summary>
    /// Hands each direct TeleAddress child of n to atg in document order and ignores all other
    /// children.
    /// </summary>
    private static void auu(XmlQueryRuntime m, XPathNavigator n)
    {
      XmlQueryOutput w = m.Output;
      NodeKindContentIterator d_0_teleAddress = new NodeKindContentIterator();
      d_0_teleAddress.Create(n, XPathNodeType.Element);
      for ( ; d_0_teleAddress.MoveNext(); ) {
        if (string.Equals(d_0_teleAddress.Current.LocalName, "TeleAddress")) {
          atg(m, d_0_teleAddress.Current);
        }
      }
    }
}
