using System;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

[GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class m62htmlv25 {
    private static void ry(XmlQueryRuntime m, XPathNavigator n) {
        ElementContentIterator d0_0_pc_j_it = default(ElementContentIterator);
        DescendantIterator d0_lc_j_it = default(DescendantIterator);
        ElementContentIterator d0_1_pc_j_it = default(ElementContentIterator);
        StringConcat d0_0_0_s = default(StringConcat);
        XPathNavigator v0 = default(XPathNavigator);
        NodeKindContentIterator v1_ncs_j_it = default(NodeKindContentIterator), v2_ncs_k_it = default(NodeKindContentIterator), v3_ncs_l_it = default(NodeKindContentIterator);
        DescendantIterator v4_d0_lc_j_it = default(DescendantIterator);
        NodeKindContentIterator v5_d0_1_ncs_j_it = default(NodeKindContentIterator), v6_d0_1_ncs_k_it = default(NodeKindContentIterator);
        DescendantIterator v7_d0_1_lc_j_it = default(DescendantIterator);
        NodeKindContentIterator v8_d0_1_ncs_l_it = default(NodeKindContentIterator), v9_d0_1_0_ncs_j_it = default(NodeKindContentIterator), v10_d0_2_ncs_j_it = default(NodeKindContentIterator);
        XmlQueryOutput output = m.Output;
        bool d0_0_found = false;
        d0_0_pc_j_it.Create(n, m.GetAtomizedName(16), m.GetAtomizedName(4));
        while (true) {
            if (!d0_0_pc_j_it.MoveNext()) {
                break;
            }
            d0_lc_j_it.Create(d0_0_pc_j_it.Current, m.GetNameFilter(8), false);
            if (d0_lc_j_it.MoveNext()) {
                d0_0_found = true;
                break;
            }
        }
        if (!d0_0_found) {
            d0_1_pc_j_it.Create(n, m.GetAtomizedName(18), m.GetAtomizedName(4));
            while (true) {
                if (!d0_1_pc_j_it.MoveNext()) {
                    break;
                }
                wf(m, d0_1_pc_j_it.Current);
            }
        }
        d0_0_0_s.Clear();
        ref StringConcat v11 = ref d0_0_0_s;
        int v12 = 0;
        v0 = SyncToNavigator(v0, n);
        if (v0.MoveToParent()) {
            v12 = v12 + 1;
            if (v12 <= 1) {
                if (v12 == 1) {
                    v11.Concat(v0.LocalName);
                    v11 = ref d0_0_0_s;
                }
            }
        }
        if (!String.Equals(v11.GetResult(), "Organisation")) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            XmlQueryOutput v13 = output;
            v1_ncs_j_it.Create(n, XPathNodeType.Element);
            String v14;
            while (true) {
                if (v1_ncs_j_it.MoveNext()) {
                    if (!String.Equals(v1_ncs_j_it.Current.LocalName, "OrganisationName")) {
                        continue;
                    }
                    v14 = v1_ncs_j_it.Current.Value;
                }
                else {
                    v14 = "";
                }
                break;
            }
            v13.WriteStringUnchecked(v14);
            output.WriteEndElement();
        }
        else {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("NoPrint");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("\u00A0-\u00A0");
            output.WriteEndElementUnchecked("div");
            XmlQueryOutput v15 = output;
            v2_ncs_k_it.Create(n, XPathNodeType.Element);
            String v16;
            while (true) {
                if (v2_ncs_k_it.MoveNext()) {
                    if (!String.Equals(v2_ncs_k_it.Current.LocalName, "OrganisationName")) {
                        continue;
                    }
                    v16 = v2_ncs_k_it.Current.Value;
                }
                else {
                    v16 = "";
                }
                break;
            }
            v15.WriteStringUnchecked(v16);
            output.WriteStringUnchecked("\u00A0\n        ");
            output.WriteEndElement();
        }
        bool d0_0_hasAddress = false;
        v3_ncs_l_it.Create(n, XPathNodeType.Element);
        while (!d0_0_hasAddress) {
            if (!v3_ncs_l_it.MoveNext()) {
                break;
            }
            if (String.Equals(v3_ncs_l_it.Current.LocalName, "Organisation")) {
                v4_d0_lc_j_it.Create(v3_ncs_l_it.Current, m.GetTypeFilter(XPathNodeType.Element), false);
                while (true) {
                    if (!v4_d0_lc_j_it.MoveNext()) {
                        break;
                    }
                    if (String.Equals(v4_d0_lc_j_it.Current.LocalName, "Address")) {
                        d0_0_hasAddress = true;
                        break;
                    }
                }
            }
        }
        if (!d0_0_hasAddress) {
            v5_d0_1_ncs_j_it.Create(n, XPathNodeType.Element);
            while (true) {
                if (!v5_d0_1_ncs_j_it.MoveNext()) {
                    break;
                }
                if (String.Equals(v5_d0_1_ncs_j_it.Current.LocalName, "Address")) {
                    qj(m, v5_d0_1_ncs_j_it.Current);
                }
            }
        }
        bool d0_1_hasTeleAddress = false;
        v6_d0_1_ncs_k_it.Create(n, XPathNodeType.Element);
        while (!d0_1_hasTeleAddress) {
            if (!v6_d0_1_ncs_k_it.MoveNext()) {
                break;
            }
            if (String.Equals(v6_d0_1_ncs_k_it.Current.LocalName, "Organisation")) {
                v7_d0_1_lc_j_it.Create(v6_d0_1_ncs_k_it.Current, m.GetTypeFilter(XPathNodeType.Element), false);
                while (true) {
                    if (!v7_d0_1_lc_j_it.MoveNext()) {
                        break;
                    }
                    if (String.Equals(v7_d0_1_lc_j_it.Current.LocalName, "TeleAddress")) {
                        d0_1_hasTeleAddress = true;
                        break;
                    }
                }
            }
        }
        if (!d0_1_hasTeleAddress) {
            v8_d0_1_ncs_l_it.Create(n, XPathNodeType.Element);
            while (true) {
                if (!v8_d0_1_ncs_l_it.MoveNext()) {
                    break;
                }
                if (String.Equals(v8_d0_1_ncs_l_it.Current.LocalName, "TeleCom")) {
                    v9_d0_1_0_ncs_j_it.Create(v8_d0_1_ncs_l_it.Current, XPathNodeType.Element);
                    while (true) {
                        if (!v9_d0_1_0_ncs_j_it.MoveNext()) {
                            break;
                        }
                        if (String.Equals(v9_d0_1_0_ncs_j_it.Current.LocalName, "TeleAddress")) {
                            ql(m, v9_d0_1_0_ncs_j_it.Current);
                        }
                    }
                }
            }
        }
        v10_d0_2_ncs_j_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v10_d0_2_ncs_j_it.MoveNext()) {
                break;
            }
            if (String.Equals(v10_d0_2_ncs_j_it.Current.LocalName, "Organisation")) {
                qf(m, v10_d0_2_ncs_j_it.Current);
            }
        }
        return;
    }
    
    private static void rz(XmlQueryRuntime m, XPathNavigator n) {
        NodeKindContentIterator v0_ncs_j_it = default(NodeKindContentIterator), v1_ncs_k_it = default(NodeKindContentIterator), v2_ncs_l_it = default(NodeKindContentIterator), v3_ncs_m_it = default(NodeKindContentIterator), v4_ncs_n_it = default(NodeKindContentIterator), v5_ncs_o_it = default(NodeKindContentIterator), v6_ncs_p_it = default(NodeKindContentIterator), v7_ncs_q_it = default(NodeKindContentIterator);
        XPathNavigator v8 = default(XPathNavigator);
        NodeKindContentIterator v9_ncs_j_it = default(NodeKindContentIterator);
        XPathNavigator v10 = default(XPathNavigator);
        NodeKindContentIterator v11_ncs_k_it = default(NodeKindContentIterator), v12_ncs_l_it = default(NodeKindContentIterator);
        ElementContentIterator v13_pc_m_it = default(ElementContentIterator);
        NodeKindContentIterator v14_ncs_n_it = default(NodeKindContentIterator);
        XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("div");
        bool hasGivenName = false;
        v0_ncs_j_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v0_ncs_j_it.MoveNext()) {
                break;
            }
            if (String.Equals(v0_ncs_j_it.Current.LocalName, "GivenName")) {
                hasGivenName = true;
                break;
            }
        }
        if (hasGivenName) {
            output.StartElementContentUnchecked();
            XmlQueryOutput v16 = output;
            v1_ncs_k_it.Create(n, XPathNodeType.Element);
            String v17;
            while (true) {
                if (v1_ncs_k_it.MoveNext()) {
                    if (!String.Equals(v1_ncs_k_it.Current.LocalName, "GivenName")) {
                        continue;
                    }
                    v17 = v1_ncs_k_it.Current.Value;
                }
                else {
                    v17 = "";
                }
                break;
            }
            v16.WriteStringUnchecked(v17);
            output.WriteStringUnchecked("\u00A0\n      ");
        }
        bool hasMiddleName = false;
        v2_ncs_l_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v2_ncs_l_it.MoveNext()) {
                break;
            }
            if (String.Equals(v2_ncs_l_it.Current.LocalName, "MiddleName")) {
                hasMiddleName = true;
                break;
            }
        }
        if (hasMiddleName) {
            XmlQueryOutput v18 = output;
            v3_ncs_m_it.Create(n, XPathNodeType.Element);
            String v19;
            while (true) {
                if (v3_ncs_m_it.MoveNext()) {
                    if (!String.Equals(v3_ncs_m_it.Current.LocalName, "MiddleName")) {
                        continue;
                    }
                    v19 = v3_ncs_m_it.Current.Value;
                }
                else {
                    v19 = "";
                }
                break;
            }
            v18.WriteString(v19);
            output.WriteStringUnchecked("\u00A0\n      ");
        }
        bool hasFamilyName = false;
        v4_ncs_n_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v4_ncs_n_it.MoveNext()) {
                break;
            }
            if (String.Equals(v4_ncs_n_it.Current.LocalName, "FamilyName")) {
                hasFamilyName = true;
                break;
            }
        }
        if (hasFamilyName) {
            XmlQueryOutput v20 = output;
            v5_ncs_o_it.Create(n, XPathNodeType.Element);
            String v21;
            while (true) {
                if (v5_ncs_o_it.MoveNext()) {
                    if (!String.Equals(v5_ncs_o_it.Current.LocalName, "FamilyName")) {
                        continue;
                    }
                    v21 = v5_ncs_o_it.Current.Value;
                }
                else {
                    v21 = "";
                }
                break;
            }
            v20.WriteString(v21);
            output.WriteStringUnchecked("\u00A0\n      ");
        }
        v6_ncs_p_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v6_ncs_p_it.MoveNext()) {
                break;
            }
            if (!String.Equals(v6_ncs_p_it.Current.LocalName, "Ident")) {
                continue;
            }
            bool isHidden = false;
            v7_ncs_q_it.Create(v6_ncs_p_it.Current, XPathNodeType.Element);
            while (true) {
                if (!v7_ncs_q_it.MoveNext()) {
                    break;
                }
                if (String.Equals(v7_ncs_q_it.Current.LocalName, "TypeId")) {
                    v8 = SyncToNavigator(v8, v7_ncs_q_it.Current);
                    if (v8.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1)) && String.Equals(v8.Value, "XXX")) {
                        isHidden = true;
                        break;
                    }
                }
            }
            if (isHidden) {
                continue;
            }
            output.WriteStartElementLocalName("b");
            output.StartElementContentUnchecked();
            XmlQueryOutput v22 = output;
            v9_ncs_j_it.Create(v6_ncs_p_it.Current, XPathNodeType.Element);
            String v23 = "";
            while (true) {
                if (!v9_ncs_j_it.MoveNext()) {
                    break;
                }
                if (String.Equals(v9_ncs_j_it.Current.LocalName, "TypeId")) {
                    v10 = SyncToNavigator(v10, v9_ncs_j_it.Current);
                    if (v10.MoveToAttribute(m.GetAtomizedName(19), m.GetAtomizedName(1))) {
                        v23 = v10.Value;
                        break;
                    }
                }
            }
            v22.WriteStringUnchecked(v23);
            output.WriteStringUnchecked(":\u00A0\n          ");
            output.WriteEndElement();
            XmlQueryOutput v24 = output;
            v11_ncs_k_it.Create(v6_ncs_p_it.Current, XPathNodeType.Element);
            String v25;
            while (true) {
                if (v11_ncs_k_it.MoveNext()) {
                    if (!String.Equals(v11_ncs_k_it.Current.LocalName, "Id")) {
                        continue;
                    }
                    v25 = v11_ncs_k_it.Current.Value;
                }
                else {
                    v25 = "";
                }
                break;
            }
            v24.WriteStringUnchecked(XsltFunctions.Substring(v25, 1, 6));
            output.WriteStringUnchecked("\u00A0\n          ");
            XmlQueryOutput v26 = output;
            v12_ncs_l_it.Create(v6_ncs_p_it.Current, XPathNodeType.Element);
            String v27;
            while (true) {
                if (v12_ncs_l_it.MoveNext()) {
                    if (!String.Equals(v12_ncs_l_it.Current.LocalName, "Id")) {
                        continue;
                    }
                    v27 = v12_ncs_l_it.Current.Value;
                }
                else {
                    v27 = "";
                }
                break;
            }
            v26.WriteStringUnchecked(XsltFunctions.Substring(v27, 7));
            output.WriteStringUnchecked("\u00A0\n        ");
        }
        output.WriteEndElement();
        v13_pc_m_it.Create(n, m.GetAtomizedName(20), m.GetAtomizedName(4));
        while (true) {
            if (!v13_pc_m_it.MoveNext()) {
                break;
            }
            wf(m, v13_pc_m_it.Current);
        }
        v14_ncs_n_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v14_ncs_n_it.MoveNext()) {
                break;
            }
            if (String.Equals(v14_ncs_n_it.Current.LocalName, "TeleCom")) {
                qk(m, v14_ncs_n_it.Current);
            }
        }
        return;
    }
    
    private static void sa(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;
        qg(m, n);
    }
    
    private static void sb(XmlQueryRuntime m, XPathNavigator n) {
        NodeKindContentIterator v0_ncs_j_it = default(NodeKindContentIterator), v1_ncs_k_it = default(NodeKindContentIterator), v2_ncs_l_it = default(NodeKindContentIterator), v3_ncs_m_it = default(NodeKindContentIterator), v4_ncs_n_it = default(NodeKindContentIterator), v5_ncs_o_it = default(NodeKindContentIterator), v6_ncs_p_it = default(NodeKindContentIterator), v7_ncs_q_it = default(NodeKindContentIterator), v8_ncs_r_it = default(NodeKindContentIterator);
        XPathNavigator v15 = default(XPathNavigator);
        XPathNavigator v16 = default(XPathNavigator);
        XPathNavigator v17 = default(XPathNavigator);
        NodeKindContentIterator v18_ncs_y_it = default(NodeKindContentIterator), v19_ncs_z_it = default(NodeKindContentIterator);
        XPathNavigator v20 = default(XPathNavigator);
        NodeKindContentIterator v21_ncs_aa_it = default(NodeKindContentIterator), v22_ncs_ab_it = default(NodeKindContentIterator);
        NodeKindContentIterator v23_ncs_ac_it = default(NodeKindContentIterator), v24_ncs_ad_it = default(NodeKindContentIterator), v25_ncs_ae_it = default(NodeKindContentIterator), v26_ncs_af_it = default(NodeKindContentIterator);
        XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("div");
        bool hasProfessionalType = false;
        v0_ncs_j_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v0_ncs_j_it.MoveNext()) {
                break;
            }
            if (String.Equals(v0_ncs_j_it.Current.LocalName, "TypeHealthcareProfessional")) {
                hasProfessionalType = true;
                break;
            }
        }
        if (hasProfessionalType) {
            bool hasProfessionalTypeCode = false;
            v1_ncs_k_it.Create(n, XPathNodeType.Element);
            while (true) {
                if (!v1_ncs_k_it.MoveNext()) {
                    break;
                }
                if (String.Equals(v1_ncs_k_it.Current.LocalName, "TypeHealthcareProfessional")) {
                    v15 = SyncToNavigator(v15, v1_ncs_k_it.Current);
                    if (v15.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        hasProfessionalTypeCode = true;
                        break;
                    }
                }
            }
            if (hasProfessionalTypeCode) {
                output.StartElementContentUnchecked();
                XmlQueryOutput v28 = output;
                v3_ncs_m_it.Create(n, XPathNodeType.Element);
                String v29 = "";
                while (true) {
                    if (!v3_ncs_m_it.MoveNext()) {
                        break;
                    }
                    if (String.Equals(v3_ncs_m_it.Current.LocalName, "TypeHealthcareProfessional")) {
                        v16 = SyncToNavigator(v16, v3_ncs_m_it.Current);
                        if (v16.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                            v29 = v16.Value;
                            break;
                        }
                    }
                }
                v28.WriteStringUnchecked(v29);
            }
            else {
                v2_ncs_l_it.Create(n, XPathNodeType.Element);
                while (true) {
                    if (!v2_ncs_l_it.MoveNext()) {
                        break;
                    }
                    if (String.Equals(v2_ncs_l_it.Current.LocalName, "TypeHealthcareProfessional")) {
                        qo(m, v2_ncs_l_it.Current);
                    }
                }
            }
            output.WriteString("\u00A0\n      ");
        }
        v4_ncs_n_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v4_ncs_n_it.MoveNext()) {
                break;
            }
            if (String.Equals(v4_ncs_n_it.Current.LocalName, "TypeHealthcareProfessional")) {
                v5_ncs_o_it.Create(n, XPathNodeType.Element);
                while (true) {
                    if (!v5_ncs_o_it.MoveNext()) {
                        break;
                    }
                    if (String.Equals(v5_ncs_o_it.Current.LocalName, "RoleToPatient")) {
                        output.WriteString("\n        og\u00A0\n      ");
                        break;
                    }
                }
                break;
            }
        }
        bool hasRole = false;
        v6_ncs_p_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v6_ncs_p_it.MoveNext()) {
                break;
            }
            if (String.Equals(v6_ncs_p_it.Current.LocalName, "RoleToPatient")) {
                hasRole = true;
                break;
            }
        }
        if (hasRole) {
            bool hasRoleCode = false;
            v7_ncs_q_it.Create(n, XPathNodeType.Element);
            while (true) {
                if (!v7_ncs_q_it.MoveNext()) {
                    break;
                }
                if (String.Equals(v7_ncs_q_it.Current.LocalName, "RoleToPatient")) {
                    v17 = SyncToNavigator(v17, v7_ncs_q_it.Current);
                    if (v17.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        hasRoleCode = true;
                        break;
                    }
                }
            }
            if (hasRoleCode) {
                XmlQueryOutput v30 = output;
                v19_ncs_z_it.Create(n, XPathNodeType.Element);
                String v31 = "";
                while (true) {
                    if (!v19_ncs_z_it.MoveNext()) {
                        break;
                    }
                    if (String.Equals(v19_ncs_z_it.Current.LocalName, "RoleToPatient")) {
                        v20 = SyncToNavigator(v20, v19_ncs_z_it.Current);
                        if (v20.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                            v31 = v20.Value;
                            break;
                        }
                    }
                }
                v30.WriteString(v31);
            }
            else {
                v18_ncs_y_it.Create(n, XPathNodeType.Element);
                while (true) {
                    if (!v18_ncs_y_it.MoveNext()) {
                        break;
                    }
                    if (String.Equals(v18_ncs_y_it.Current.LocalName, "RoleToPatient")) {
                        qn(m, v18_ncs_y_it.Current);
                    }
                }
            }
            output.WriteString("\u00A0\n      ");
        }
        bool hasGivenName = false;
        v21_ncs_aa_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v21_ncs_aa_it.MoveNext()) {
                break;
            }
            if (String.Equals(v21_ncs_aa_it.Current.LocalName, "GivenName")) {
                hasGivenName = true;
                break;
            }
        }
        if (hasGivenName) {
            XmlQueryOutput v32 = output;
            v22_ncs_ab_it.Create(n, XPathNodeType.Element);
            String v33;
            while (true) {
                if (v22_ncs_ab_it.MoveNext()) {
                    if (!String.Equals(v22_ncs_ab_it.Current.LocalName, "GivenName")) {
                        continue;
                    }
                    v33 = v22_ncs_ab_it.Current.Value;
                }
                else {
                    v33 = "";
                }
                break;
            }
            v32.WriteString(v33);
            output.WriteStringUnchecked("\u00A0\n      ");
        }
        bool hasMiddleName = false;
        v23_ncs_ac_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v23_ncs_ac_it.MoveNext()) {
                break;
            }
            if (String.Equals(v23_ncs_ac_it.Current.LocalName, "MiddleName")) {
                hasMiddleName = true;
                break;
            }
        }
        if (hasMiddleName) {
            XmlQueryOutput v34 = output;
            v24_ncs_ad_it.Create(n, XPathNodeType.Element);
            String v35;
            while (true) {
                if (v24_ncs_ad_it.MoveNext()) {
                    if (!String.Equals(v24_ncs_ad_it.Current.LocalName, "MiddleName")) {
                        continue;
                    }
                    v35 = v24_ncs_ad_it.Current.Value;
                }
                else {
                    v35 = "";
                }
                break;
            }
            v34.WriteString(v35);
            output.WriteStringUnchecked("\u00A0\n      ");
        }
        bool hasFamilyName = false;
        v25_ncs_ae_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v25_ncs_ae_it.MoveNext()) {
                break;
            }
            if (String.Equals(v25_ncs_ae_it.Current.LocalName, "FamilyName")) {
                hasFamilyName = true;
                break;
            }
        }
        if (hasFamilyName) {
            XmlQueryOutput v36 = output;
            v26_ncs_af_it.Create(n, XPathNodeType.Element);
            String v37;
            while (true) {
                if (v26_ncs_af_it.MoveNext()) {
                    if (!String.Equals(v26_ncs_af_it.Current.LocalName, "FamilyName")) {
                        continue;
                    }
                    v37 = v26_ncs_af_it.Current.Value;
                }
                else {
                    v37 = "";
                }
                break;
            }
            v36.WriteString(v37);
            output.WriteStringUnchecked("\u00A0\n      ");
        }
        output.WriteEndElement();
        v8_ncs_r_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v8_ncs_r_it.MoveNext()) {
                break;
            }
            if (String.Equals(v8_ncs_r_it.Current.LocalName, "TeleCom")) {
                qk(m, v8_ncs_r_it.Current);
            }
        }
        return;
    }
    
    private static void sc(XmlQueryRuntime m, XPathNavigator n) {
        NodeKindContentIterator v0_ncs_j_it = default(NodeKindContentIterator), v1_ncs_k_it = default(NodeKindContentIterator), v2_ncs_l_it = default(NodeKindContentIterator), v3_ncs_m_it = default(NodeKindContentIterator), v4_ncs_n_it = default(NodeKindContentIterator), v5_ncs_o_it = default(NodeKindContentIterator), v6_ncs_p_it = default(NodeKindContentIterator), v7_ncs_q_it = default(NodeKindContentIterator), v8_ncs_r_it = default(NodeKindContentIterator), v9_ncs_s_it = default(NodeKindContentIterator), v10_ncs_t_it = default(NodeKindContentIterator), v11_ncs_u_it = default(NodeKindContentIterator), v13_ncs_w_it = default(NodeKindContentIterator), v14_ncs_x_it = default(NodeKindContentIterator), v15_ncs_y_it = default(NodeKindContentIterator), v16_ncs_z_it = default(NodeKindContentIterator), v17_ncs_aa_it = default(NodeKindContentIterator);
        XPathNavigator v21 = default(XPathNavigator);
        XPathNavigator v22 = default(XPathNavigator);
        XPathNavigator v25 = default(XPathNavigator);
        XPathNavigator v34 = default(XPathNavigator);
        XmlQueryOutput output = m.Output;
        output.WriteStartElementLocalName("div");
        output.WriteStartAttributeUnchecked("class");
        output.WriteStringUnchecked("NoPrint");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("\n      \u00A0\n      ");
        output.WriteStartElementLocalName("b");
        bool hasType = false;
        v0_ncs_j_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v0_ncs_j_it.MoveNext()) {
                break;
            }
            if (String.Equals(v0_ncs_j_it.Current.LocalName, "Type")) {
                hasType = true;
                break;
            }
        }
        if (!hasType) {
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("Adresse:\u00A0");
        }
        else {
            bool hasTypeCode = false;
            v1_ncs_k_it.Create(n, XPathNodeType.Element);
            while (true) {
                if (!v1_ncs_k_it.MoveNext()) {
                    break;
                }
                if (String.Equals(v1_ncs_k_it.Current.LocalName, "Type")) {
                    v21 = SyncToNavigator(v21, v1_ncs_k_it.Current);
                    if (v21.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        hasTypeCode = true;
                        break;
                    }
                }
            }
            if (hasTypeCode) {
                output.StartElementContentUnchecked();
                XmlQueryOutput v38 = output;
                v3_ncs_m_it.Create(n, XPathNodeType.Element);
                String v39 = "";
                while (true) {
                    if (!v3_ncs_m_it.MoveNext()) {
                        break;
                    }
                    if (String.Equals(v3_ncs_m_it.Current.LocalName, "Type")) {
                        v22 = SyncToNavigator(v22, v3_ncs_m_it.Current);
                        if (v22.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                            v39 = v22.Value;
                            break;
                        }
                    }
                }
                v38.WriteStringUnchecked(v39);
            }
            else {
                v2_ncs_l_it.Create(n, XPathNodeType.Element);
                while (true) {
                    if (!v2_ncs_l_it.MoveNext()) {
                        break;
                    }
                    if (String.Equals(v2_ncs_l_it.Current.LocalName, "Type")) {
                        qm(m, v2_ncs_l_it.Current);
                    }
                }
            }
            output.WriteString(":\u00A0\n          ");
        }
        output.WriteEndElement();
        output.WriteEndElement();
        bool hasStreet = false;
        v4_ncs_n_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v4_ncs_n_it.MoveNext()) {
                break;
            }
            if (String.Equals(v4_ncs_n_it.Current.LocalName, "StreetAdr")) {
                hasStreet = true;
                break;
            }
        }
        if (hasStreet) {
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            XmlQueryOutput v40 = output;
            v5_ncs_o_it.Create(n, XPathNodeType.Element);
            String v41;
            while (true) {
                if (v5_ncs_o_it.MoveNext()) {
                    if (!String.Equals(v5_ncs_o_it.Current.LocalName, "StreetAdr")) {
                        continue;
                    }
                    v41 = v5_ncs_o_it.Current.Value;
                }
                else {
                    v41 = "";
                }
                break;
            }
            v40.WriteStringUnchecked(v41);
            output.WriteEndElement();
        }
        bool hasPostalCodeOrCity = false;
        v6_ncs_p_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v6_ncs_p_it.MoveNext()) {
                break;
            }
            if (String.Equals(v6_ncs_p_it.Current.LocalName, "PostalCode")) {
                hasPostalCodeOrCity = true;
                break;
            }
        }
        if (!hasPostalCodeOrCity) {
            v7_ncs_q_it.Create(n, XPathNodeType.Element);
            while (true) {
                if (!v7_ncs_q_it.MoveNext()) {
                    break;
                }
                if (String.Equals(v7_ncs_q_it.Current.LocalName, "City")) {
                    hasPostalCodeOrCity = true;
                    break;
                }
            }
        }
        if (hasPostalCodeOrCity) {
            v8_ncs_r_it.Create(n, XPathNodeType.Element);
            while (true) {
                if (!v8_ncs_r_it.MoveNext()) {
                    break;
                }
                if (String.Equals(v8_ncs_r_it.Current.LocalName, "StreetAdr")) {
                    output.WriteStartElementLocalName("div");
                    output.WriteStartAttributeUnchecked("class");
                    output.WriteStringUnchecked("NoPrint");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStringUnchecked(",\u00A0");
                    output.WriteEndElement();
                    break;
                }
            }
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            XmlQueryOutput v42 = output;
            v9_ncs_s_it.Create(n, XPathNodeType.Element);
            String v43;
            while (true) {
                if (v9_ncs_s_it.MoveNext()) {
                    if (!String.Equals(v9_ncs_s_it.Current.LocalName, "PostalCode")) {
                        continue;
                    }
                    v43 = v9_ncs_s_it.Current.Value;
                }
                else {
                    v43 = "";
                }
                break;
            }
            v42.WriteStringUnchecked(v43);
            output.WriteStringUnchecked("\u00A0\n        ");
            XmlQueryOutput v44 = output;
            v10_ncs_t_it.Create(n, XPathNodeType.Element);
            String v45;
            while (true) {
                if (v10_ncs_t_it.MoveNext()) {
                    if (!String.Equals(v10_ncs_t_it.Current.LocalName, "City")) {
                        continue;
                    }
                    v45 = v10_ncs_t_it.Current.Value;
                }
                else {
                    v45 = "";
                }
                break;
            }
            v44.WriteStringUnchecked(v45);
            bool hasCountyOrCountry = false;
            v11_ncs_u_it.Create(n, XPathNodeType.Element);
            while (true) {
                if (!v11_ncs_u_it.MoveNext()) {
                    break;
                }
                if (String.Equals(v11_ncs_u_it.Current.LocalName, "County") || String.Equals(v11_ncs_u_it.Current.LocalName, "Country")) {
                    hasCountyOrCountry = true;
                    break;
                }
            }
            if (!hasCountyOrCountry) {
                output.WriteStringUnchecked("\u00A0");
            }
            output.WriteEndElement();
        }
        bool hasCounty = false;
        v13_ncs_w_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v13_ncs_w_it.MoveNext()) {
                break;
            }
            if (String.Equals(v13_ncs_w_it.Current.LocalName, "County")) {
                hasCounty = true;
                break;
            }
        }
        if (hasCounty) {
            output.WriteStartElementLocalName("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("NoPrint");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(",\u00A0");
            output.WriteEndElement();
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            XmlQueryOutput v46 = output;
            v14_ncs_x_it.Create(n, XPathNodeType.Element);
            String v47 = "";
            while (true) {
                if (!v14_ncs_x_it.MoveNext()) {
                    break;
                }
                if (String.Equals(v14_ncs_x_it.Current.LocalName, "County")) {
                    v25 = SyncToNavigator(v25, v14_ncs_x_it.Current);
                    if (v25.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        v47 = v25.Value;
                        break;
                    }
                }
            }
            v46.WriteStringUnchecked(v47);
            bool hasCountry = false;
            v15_ncs_y_it.Create(n, XPathNodeType.Element);
            while (true) {
                if (!v15_ncs_y_it.MoveNext()) {
                    break;
                }
                if (String.Equals(v15_ncs_y_it.Current.LocalName, "Country")) {
                    hasCountry = true;
                    break;
                }
            }
            if (!hasCountry) {
                output.WriteStringUnchecked("\u00A0");
            }
            output.WriteEndElement();
        }
        bool showCountry = false;
        v16_ncs_z_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v16_ncs_z_it.MoveNext()) {
                break;
            }
            if (String.Equals(v16_ncs_z_it.Current.LocalName, "Country")) {
                showCountry = true;
                break;
            }
        }
        if (showCountry) {
            output.WriteStartElementLocalName("div");
            output.WriteStartAttributeUnchecked("class");
            output.WriteStringUnchecked("NoPrint");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked(",\u00A0");
            output.WriteEndElement();
            output.WriteStartElementLocalName("div");
            output.StartElementContentUnchecked();
            XmlQueryOutput v48 = output;
            v17_ncs_aa_it.Create(n, XPathNodeType.Element);
            String v49 = "";
            while (true) {
                if (!v17_ncs_aa_it.MoveNext()) {
                    break;
                }
                if (String.Equals(v17_ncs_aa_it.Current.LocalName, "Country")) {
                    v34 = SyncToNavigator(v34, v17_ncs_aa_it.Current);
                    if (v34.MoveToAttribute(m.GetAtomizedName(21), m.GetAtomizedName(1))) {
                        v49 = v34.Value;
                        break;
                    }
                }
            }
            v48.WriteStringUnchecked(v49);
            output.WriteStringUnchecked("\u00A0\n      ");
            output.WriteEndElement();
        }
        return;
    }
    
    private static void sd(XmlQueryRuntime m, XPathNavigator n) {
        XmlQueryOutput output = m.Output;
        NodeKindContentIterator v0_ncs_j_it = default(NodeKindContentIterator);
        v0_ncs_j_it.Create(n, XPathNodeType.Element);
        while (true) {
            if (!v0_ncs_j_it.MoveNext()) {
                break;
            }
            if (String.Equals(v0_ncs_j_it.Current.LocalName, "TeleAddress")) {
                ql(m, v0_ncs_j_it.Current);
            }
        }
        return;
    }
}
