/*
 * Builds a three-level hierarchy (institution, department, post) in the constructor and serves it
 * through a fake hierarchy service whose GetAll returns only the root and whose save call records
 * the node it is given. The first test drives the S61 screen by setting its context and then
 * selecting tree nodes, reading which template-list method was called last. The second flags nodes
 * on the S73 screen and checks what Save hands to the service and writes into the hierarchy
 * objects. xUnit creates a new instance for each test, so the hierarchy and the saved list start
 * fresh every time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.S61;
using FM.Common.DataModel;
using VALMEBEX.Client.ViewModel;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The organization hierarchy (S61) shows, in its tabs, the lists of the node chosen in its
    /// tree; the default prescription type screen (S73) stores the type chosen for a post.
    /// </summary>
    public class OrganizationHierarchyTests
    {
        private readonly OrganizationHierarchy hospital;
        private readonly OrganizationHierarchy ward;
        private readonly OrganizationHierarchy post;
        /// <summary>
        /// Collects every node passed to the save method; the S73 test expects exactly one entry.
        /// </summary>
        private readonly List<OrganizationHierarchy> saved = new List<OrganizationHierarchy>();

        /// <summary>
        /// Each node gets its parent through its constructor, and the child lists are filled
        /// separately. GetAll returns only the root, so the ward and the post reach the screens
        /// only through these Children lists.
        /// </summary>
        public OrganizationHierarchyTests()
        {
            hospital = new OrganizationHierarchy("Sykehuset", "1", Guid.NewGuid(), null, NodeType.Institution);
            ward = new OrganizationHierarchy("Medisinsk avdeling", "2", Guid.NewGuid(), null, NodeType.Department, hospital);
            post = new OrganizationHierarchy("Post 3", "3", Guid.NewGuid(), null, NodeType.Post, ward);
            hospital.Children.Add(ward);
            ward.Children.Add(post);
        }

        /// <summary>
        /// Each call makes a new proxy that matches calls by method name as a string; any other
        /// member returns null.
        /// </summary>
        private IOrganizationHierachyService Hierarchy()
        {
            return Service.For<IOrganizationHierachyService>(call =>
            {
                if (call.MethodName == "GetAll") return new List<OrganizationHierarchy> { hospital };
                if (call.MethodName == "SaveOrganizationHierarchyAndDefaultPrescriptionTypes") saved.Add((OrganizationHierarchy)call.Args[0]);
                return null;
            });
        }

        [Fact]
        public void The_node_chosen_shows_its_own_personal_or_global_templates()
        {
            // Records every member invoked on the template list, in order, including property
            // setters such as set_User, so calls.Last() is the latest view request.
            var calls = new List<Tuple<string, object[]>>();
            var templates = Service.For<IManagePrescriptionTemplateList>(call =>
            {
                calls.Add(Tuple.Create(call.MethodName, call.Args));
                return null;
            });
            var user = new User { Id = Guid.NewGuid(), UserName = "anna" };
            var screen = new S61OrganizationHierarchyViewModel(Service.For<IViewNavigator>(call => null), Hierarchy()) { ManageTemplates = templates };

            // The tree is checked only after Context is set; the context answers get_User with the
            // user and every other member with null.
            screen.Context = Service.For<IContext>(call => call.MethodName == "get_User" ? user : null);

            // The roots in order are the user's personal templates (named by user name), the
            // global templates, and then the hierarchy's root.
            Assert.Equal(new[] { "anna", I18NProperties.Instance.S61GlobalTemplates, "Sykehuset" }, screen.OrganizationTree.Select(x => x.Name));
            Assert.Contains(calls, c => c.Item1 == "set_User" && c.Item2[0] == user);

            // Entry 2 is the hospital root, and the ward is found among its descendants by Id.
            var wardNode = (OrganizationTreeViewModel)screen.OrganizationTree[2].GetDescendantById(ward.Id);
            wardNode.IsSelected = true;
            var shown = calls.Last();
            Assert.Equal("ViewOrganizationTemplates", shown.Item1);
            // An organization node is shown with its id, its name and its parent's id as a
            // nullable Guid, which here is the hospital.
            Assert.Equal(new object[] { ward.Id, "Medisinsk avdeling", (Guid?)hospital.Id }, shown.Item2);

            screen.OrganizationTree[0].IsSelected = true;
            Assert.Equal("ViewPersonalTemplates", calls.Last().Item1);

            screen.OrganizationTree[1].IsSelected = true;
            Assert.Equal("ViewGlobalTemplates", calls.Last().Item1);
        }

        [Fact]
        public void A_post_gets_the_default_prescription_type_chosen_and_other_nodes_do_not()
        {
            var screen = new S73DefaultPrescriptionTypeViewModel(Service.For<IViewNavigator>(call => null), Hierarchy());
            // The S73 tree has only the hospital as its root.
            var tree = screen.OrganizationTree.Single();

            var postNode = (OrganizationTreeViewModel)tree.GetDescendantById(post.Id);
            postNode.IsSelected = true;
            Assert.Same(postNode, screen.CurrentNode);
            screen.CurrentNode.IsPrescriptionTypeReg = true;

            var wardNode = (OrganizationTreeViewModel)tree.GetDescendantById(ward.Id);
            // The ward is flagged as well, but only the post may keep the type, so the ward must
            // end up with none.
            wardNode.IsPrescriptionTypeReg = true;

            // Save hands the whole hierarchy to the service once, through its root.
            screen.Save();

            Assert.Same(hospital, saved.Single());
            Assert.Equal(CodingSystems.PrescriptionType.RegistrationOnly.V, post.DefaultPrescriptionType.V);
            Assert.Null(ward.DefaultPrescriptionType);
        }
    }
}
